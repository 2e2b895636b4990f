/*
 * Payment view proxy: the generic IEntityProxy contract over PaymentViewDTO, with nothing added.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Payments;

public interface IPaymentViewProxy : IEntityProxy<PaymentViewDTO>
{
}
