/*
 * Reads hotel information records through the shared API client, either as a list with optional
 * paging or as a single record by id. Both methods pass their arguments and the Controller route
 * to the client and return its result unchanged. Unlike most proxies here, it does not derive from
 * DORLELIOProxyBase, so it inherits no operations.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.HotelInformations
{
    public class ClientHotelInformationProxy : IClientHotelInformationProxy
    {
        private readonly IPMSApiClient client;
        private readonly ILogger<ClientHotelInformationProxy> logger;

        public string Controller { get; set; } = $"masterdata/ClientHotelInformation";

        public ClientHotelInformationProxy(IPMSApiClient client, ILogger<ClientHotelInformationProxy> logger)
        {
            this.client = client;
            this.logger = logger;
        }

        public async Task<List<HotelInformationDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            // Null goes where MarketCodeProxy passes an action name such as GetAll, so no action
            // segment is given and only the Controller route is named.
            return await client.GetAsync<HotelInformationDTO>(Controller, null, skip, take, loadReferences, cultureCode);
        }

        public async Task<HotelInformationDTO?> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = null)
        {
            return await client.GetByIdAsync<HotelInformationDTO>(entityId, Controller, null, loadReferences, cultureCode);
        }

    }
}
