/*
 * Proxy for charge groups with get, save, overview and delete, each driven by its own request DTO.
 * With nullable annotations enabled, the result values are declared nullable, so a result may
 * carry no charge group or overview and callers check for null.
 */
using DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.DTOs.AutomaticItemBookingRuleModule;
using System.Collections.Generic;
using System.Threading.Tasks;

#nullable enable
namespace DORLELIO.Shared.AutomaticItemBooking.Interfaces.AutomaticItemBookingRule
{
    public interface IChargeGroupProxy
    {
        Task<DORLELIOResult<ChargeGroupDTO?>> GetByIdAsync(GetChargeGroupRequestDTO request);

        Task<DORLELIOResult<ChargeGroupDTO?>> SaveAsync(SaveChargeGroupRequestDTO payload);

        Task<DORLELIOResult<IEnumerable<ChargeGroupOverviewDTO>?>> GetOverviewAsync(GetChargeGroupOverviewRequestDTO request);

        Task<DORLELIOResult> DeleteAsync(DeleteChargeGroupRequestDTO request);
    }
}
