/*
 * Adds a save operation for out-of-order records to the operations inherited from
 * DORLELIOProxyBase. SaveAsync posts the record to the Controller route, uses an action named
 * after the method, and returns what the client gives back.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.OutOfOrder;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.OutOfOrder;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.OutOfOrder
{
    public class OutOfOrderProxy : DORLELIOProxyBase<OutOfOrderDTO>, IOutOfOrderProxy
    {
        private readonly IPMSApiClient client;
        private readonly ILogger<OutOfOrderProxy> logger;

        public override string Controller { get; set; } = $"masterdata/OutOfOrder";

        public OutOfOrderProxy(IPMSApiClient client, ILogger<OutOfOrderProxy> logger)
            : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        public async Task<OutOfOrderDTO> SaveAsync(OutOfOrderDTO entityDTO, string? cultureCode = null)
        {
            // Because nameof supplies the action segment, it stays equal to the method name
            // SaveAsync and changes with any rename.
            return await client.PostAsync<OutOfOrderDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);
        }
    }
}
