/*
 * Describes one payment to carry out: which contact pays which invoice, through which payment
 * system, terminal and merchant account, how much in which currency, optional card data, and the
 * IsPreAuth, IsMoto and ShowReceipt flags.
 */
using DORLELIO.Shared.Core.Enums.Payment;

namespace DORLELIO.Shared.Core.DTOs.Payment;
public class PaymentRequestDTO
{
    public Guid ContactId { get; set; }
    public Guid InvoiceId { get; set; }
    public string? TerminalId { get; set; }
    public string? MerchantAccount { get; set; }
    public PaymentSystem PaymentSystem { get; set; }
    /// <summary>
    /// Decimal here, unlike the integer value in the PCI amount object.
    /// </summary>
    public decimal Amount { get; set; }
    public string? Currency { get; set; }
    public string? Reference { get; set; }
    public string? TransactionId { get; set; }
    public string? ServiceId { get; set; }
    public string? SaleId { get; set; }
    public bool IsPreAuth { get; set; }
    public bool IsMoto { get; set; }
    public bool ShowReceipt { get; set; }
    public string? CreditCardNumber { get; set; }
    public string? CreditCardCvc { get; set; }
    public string? CreditCardHolder { get; set; }
    /// <summary>
    /// Nullable, so a missing expiry stays null rather than DateTime.MinValue.
    /// </summary>
    public DateTime? CreditCardExpiryDate { get; set; }
    public string? ShopperReference { get; set; }
    /// <summary>
    /// Non-nullable, so an unset date is DateTime.MinValue.
    /// </summary>
    public DateTime PaymentDate { get; set; }
}
