/*
 * Serves restriction assignment DTOs through the generic proxy base on
 * "pricingsystem/RestrictionAssingmentV2s". It adds a range lookup whose route has the same shape
 * as the one in the price-list assignment proxy.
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
    public class RestrictionAssingmentV2Proxy :  DORLELIOProxyBase<RestrictionAssingmentV2DTO>, IRestrictionAssingmentV2Proxy , IEntityProxy<RestrictionAssingmentV2DTO>
    {
        public override string Controller { get; set; } = "pricingsystem/RestrictionAssingmentV2s";

        private readonly IPMSApiClient client;

        public RestrictionAssingmentV2Proxy(IPMSApiClient client) : base(client)
        {

            this.client = client;
        }

        public async Task<List<RestrictionAssingmentV2DTO>> GetInRangeAsync(long from, long until)
        {
            // For from 5 and until 9 the suffix is "GetInRangeAsync/5/9". The call goes through
            // GetForAsync rather than GetAsync and returns the list as the client supplies it.
            return await client.GetForAsync<RestrictionAssingmentV2DTO>(Controller, $"GetInRangeAsync/{from}/{until}");
        }
    }
}
