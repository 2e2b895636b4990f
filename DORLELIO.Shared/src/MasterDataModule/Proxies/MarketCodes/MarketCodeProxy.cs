/*
 * Gives access to market codes through the shared API client, adding a save and two list reads to
 * the operations inherited from DORLELIOProxyBase. Each method forwards to the client with the
 * Controller route and an action segment: the method's own name for SaveAsync, and the literal
 * names GetAll and GetMarketCodesForIBE for the two reads.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.MarketCodes;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.MarketCodes
{
    public class MarketCodeProxy : DORLELIOProxyBase<MarketCodeDTO>, IMarketCodeProxy
    {
        private readonly IPMSApiClient client;
        private readonly ILogger<MarketCodeProxy> logger;

        public override string Controller { get; set; } = $"masterdata/MarketCodes";

        public MarketCodeProxy(IPMSApiClient client, ILogger<MarketCodeProxy> logger)
            : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        public async Task<MarketCodeDTO> SaveAsync(MarketCodeDTO entityDTO, string? cultureCode = null)
        {
            return await client.PostAsync<MarketCodeDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);
        }

        public async Task<List<MarketCodeDTO>> GetAllAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            // Targets the GetAll action, unlike a read with a null action, and still forwards
            // paging, reference loading and culture.
            return await client.GetAsync<MarketCodeDTO>(Controller, "GetAll", skip, take, loadReferences, cultureCode);
        }

        public async Task<List<MarketCodeDTO>> GetMarketCodesForIBEAsync(string? cultureCode = null)
        {
            // Only the culture is passed, by name, so the client's paging and reference parameters
            // keep their defaults.
            return await client.GetAsync<MarketCodeDTO>(Controller, "GetMarketCodesForIBE", cultureCode: cultureCode);
        }
    }
}
