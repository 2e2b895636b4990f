/*
 * Reads out-of-order view records for a span of days, in addition to the operations inherited from
 * DORLELIOProxyBase. The two dates become route segments after the Controller route, and the
 * request goes through the client's GetForAsync.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.OutOfOrder;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.OutOfOrder;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.OutOfOrder
{
    public class OutOfOrderViewProxy : DORLELIOProxyBase<OutOfOrderViewDTO>, IOutOfOrderViewProxy
    {
        private readonly IPMSApiClient client;
        private readonly ILogger<OutOfOrderViewProxy> logger;

        public override string Controller { get; set; } = $"masterdata/OutOfOrderView";

        public OutOfOrderViewProxy(IPMSApiClient client, ILogger<OutOfOrderViewProxy> logger)
            : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        public async Task<List<OutOfOrderViewDTO>> GetForDateRangeAsync(DateOnly start, DateOnly end, string cultureCode)
        {
            // Both dates use the yyyy-MM-dd pattern and follow the word range as separate
            // segments, start before end; the culture code goes to the client as its own argument.
            return await client.GetForAsync<OutOfOrderViewDTO>(Controller, $"range/{start.ToString("yyyy-MM-dd")}/{end.ToString("yyyy-MM-dd")}", cultureCode);
        }
    }
}
