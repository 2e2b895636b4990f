/*
 * Reports a payment's result: method id, amount, date, optional transaction id and text, a
 * FiskalisierungPayG value and card details.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.Enums.AccountingModule.Fiskalisierung;

namespace DORLELIO.Shared.Core.DTOs.Payment;
public class PaymentResponseDTO
{
    public Guid PaymentMethodId { get; set; }
    public decimal Amount { get; set; }
    public DateTime PaymentDate { get; set; }
    public string? TransactionID { get; set; }
    public string? PaymentText { get; set; }
    public FiskalisierungPayG FiskalisierungPayG { get; set; }
    /// <summary>
    /// Has no initializer, so it stays null until assigned.
    /// </summary>
    public PaymentCardDetailDTO PaymentCardDetails { get; set; }
}
