/*
 * Sends daily-price assignment configurations to the pricing-system server. Both methods post the
 * whole configuration list to the same route and differ only in the action name. Neither returns
 * anything to the caller.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.DailyPricesV2s;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PricingSystemModule.Proxies.DailyPricesV2s;

public class DailyPricesAssingmentV2Proxy : DORLELIOProxyBase<RestrictionAssingmentV2DTO>, IDailyPricesAssingmentV2Proxy
{
	private readonly IPMSApiClient client;

	/// <summary>
	/// Both methods pass this route together with their own action name.
	/// </summary>
	public override string Controller { get; set; } = "pricingsystem/DailyPricesAssingmentV2s";

	public DailyPricesAssingmentV2Proxy(IPMSApiClient client) : base(client)
	{
		this.client = client;
    }

    /// <summary>
    /// The reply is read as a DailyPricesAssignmentConfigurationV2DTO and then dropped, so the
    /// caller only learns that the request finished.
    /// </summary>
    public async Task AssignPriceListAsync(List<DailyPricesAssignmentConfigurationV2DTO> dailyPricesAssignmentConfigurationV2s)
    {
        await client.PostAsync<DailyPricesAssignmentConfigurationV2DTO>(dailyPricesAssignmentConfigurationV2s, Controller, "AssignPriceListAsync");
    }

    public async Task AssignRestrictionAsync(List<DailyPricesAssignmentConfigurationV2DTO> dailyPricesAssignmentConfigurationV2s)
    {
        await client.PostAsync<DailyPricesAssignmentConfigurationV2DTO>(dailyPricesAssignmentConfigurationV2s, Controller, "AssignRestrictionAsync");
    }
}
