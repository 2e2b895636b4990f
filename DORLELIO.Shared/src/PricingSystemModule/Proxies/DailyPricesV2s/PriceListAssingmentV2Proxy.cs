/*
 * Serves price-list assignment DTOs through the generic proxy base on
 * "pricingsystem/PriceListAssingmentV2s". It adds one range lookup whose two bounds are sent as
 * route segments.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.DailyPricesV2s;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PricingSystemModule.Proxies.DailyPricesV2s
{
    /// <summary>
    /// Proxy for price-list assignments; inherits the shared entity operations from DORLELIOProxyBase
    /// and adds a date-range query against the same controller.
    /// </summary>
    public class PriceListAssingmentV2Proxy :  DORLELIOProxyBase<PriceListAssingmentV2DTO>, IPriceListAssingmentV2Proxy , IEntityProxy<PriceListAssingmentV2DTO>
    {
        public override string Controller { get; set; } = "pricingsystem/PriceListAssingmentV2s";

        private readonly IPMSApiClient client;

        public PriceListAssingmentV2Proxy(IPMSApiClient client) : base(client)
        {

            this.client = client;
        }

        public async Task<List<PriceListAssingmentV2DTO>> GetInRangeAsync(long from, long until)
        {
            // Both bounds are written as plain integers, so from 100 and until 200 give
            // "GetInRangeAsync/100/200". The action segment keeps its Async suffix, and the bounds
            // are sent as given, without any check on their order here.
            return await client.GetForAsync<PriceListAssingmentV2DTO>(Controller, $"GetInRangeAsync/{from}/{until}");
        }
    }
}
