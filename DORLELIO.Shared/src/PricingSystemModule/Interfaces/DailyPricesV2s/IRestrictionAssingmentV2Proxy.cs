/*
 * Extends the shared entity proxy for restriction assignments with a lookup between two bounds.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.PricingSystemModule.Interfaces.DailyPricesV2s
{
    public interface IRestrictionAssingmentV2Proxy : IEntityProxy<RestrictionAssingmentV2DTO>
    {
        /// <summary>
        /// The bounds are long values, not dates.
        /// </summary>
        Task<List<RestrictionAssingmentV2DTO>> GetInRangeAsync(long from, long until);
    }
}
