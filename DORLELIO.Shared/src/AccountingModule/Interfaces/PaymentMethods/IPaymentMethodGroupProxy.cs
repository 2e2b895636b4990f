/*
 * Payment method group proxy: the generic IEntityProxy contract over PaymentMethodGroupDTO, adding
 * no members.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.PaymentMethods;

public interface IPaymentMethodGroupProxy : IEntityProxy<PaymentMethodGroupDTO>
{
}
