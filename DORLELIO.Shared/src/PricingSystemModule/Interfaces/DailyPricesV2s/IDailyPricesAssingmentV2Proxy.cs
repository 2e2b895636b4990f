/*
 * Declares two assignment calls that take the same configuration list type and return no value.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;

namespace DORLELIO.Shared.PricingSystemModule.Interfaces.DailyPricesV2s
{
    public interface IDailyPricesAssingmentV2Proxy
    {
        Task AssignPriceListAsync(List<DailyPricesAssignmentConfigurationV2DTO> dailyPricesAssignmentConfigurationV2s);
        /// <summary>
        /// Takes the same DTO list as AssignPriceListAsync.
        /// </summary>
        Task AssignRestrictionAsync(List<DailyPricesAssignmentConfigurationV2DTO> dailyPricesAssignmentConfigurationV2s);
    }
}
