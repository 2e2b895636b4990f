/*
 * Client-side contract for automatic item booking rules: list overviews, fetch one rule, save,
 * activate, deactivate and delete. Each operation takes its own request DTO. The reads and the
 * save carry a value in their result, while the state changes return a result with no value.
 */
using DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;
using DORLELIO.Shared.Core.DTOs.Shared;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AutomaticItemBooking.Interfaces.AutomaticItemBookingRule
{
    /// <summary>
    /// Proxy for automatic charge rules. Every call returns a DORLELIOResult, so failures are reported
    /// in the result and not as exceptions.
    /// </summary>
    public interface IAutomaticItemBookingProxy
    {
        Task<DORLELIOResult<IEnumerable<AutomaticItemBookingRuleOverviewDTO>>> GetAutomaticItemBookingRuleOverview(GetAutomaticItemBookingRuleOverviewRequestDTO request, string cultureCode = null);
        Task<DORLELIOResult<AutomaticItemBookingRuleDTO>> GetAutomaticItemBookingRuleById(GetAutomaticItemBookingRuleRequestDTO request, string cultureCode = null);
        /// <summary>
        /// Saving takes a dedicated save DTO but returns the full rule DTO.
        /// </summary>
        Task<DORLELIOResult<AutomaticItemBookingRuleDTO>> SaveAsync(SaveAutomaticItemBookingRuleDTO entity, string cultureCode = null);
        Task<DORLELIOResult> ActivateAutomaticItemBookingRuleAsync(ActivateAutomaticItemBookingRuleRequestDTO payload, string cultureCode = null);
        Task<DORLELIOResult> DeactivateAutomaticItemBookingRuleAsync(DeactivateAutomaticItemBookingRuleRequestDTO payload, string cultureCode = null);
        /// <summary>
        /// Unlike the other calls, delete takes no culture code.
        /// </summary>
        Task<DORLELIOResult> DeleteAutomaticItemBookingRuleAsync(DeleteAutomaticItemBookingRuleRequestDTO payload);
    }
}
