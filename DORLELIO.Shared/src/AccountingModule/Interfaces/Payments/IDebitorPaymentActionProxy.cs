/*
 * Debitor payment action contract adding a lookup by payment amount id, which loads references
 * unless told otherwise.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Payments {

    public interface IDebitorPaymentActionProxy : IEntityProxy<DebitorPaymentActionDTO> {
        Task<List<DebitorPaymentActionDTO>> GetByPaymentAmountIdAsync(Guid paymentAmountId, bool loadReferences = true, string? cultureCode = null);

    }
}
