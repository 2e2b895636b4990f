/*
 * Extends the shared entity proxy for payment settings with a save that returns the DTO.
 */
using DORLELIO.Shared.Core.DTOs.Payment;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.PaymentModule.Interfaces
{
    public interface IPaymentSettingsProxy : IEntityProxy<PaymentSettingsDTO>
    {
        Task<PaymentSettingsDTO> SaveAsync(PaymentSettingsDTO paymentSettingsDTO, string? cultureCode = null);
    }
}
