/*
 * Links a payment amount, by Id and by object, with an IsChecked selection flag that starts false.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
public class DebitorPaymentActionDTO : EntityDTO, IId
{
    public Guid PaymentAmountId { get; set; }
    public virtual PaymentAmountDTO PaymentAmount { get; set; } = null!;
    public bool IsChecked { get; set; } = false;
}
