/*
 * Carries one request to pay an invoice, built through static factories that each fill the common
 * fields (invoice, amount, payment method, hotel, optional payment type and payment method for the
 * created payment) plus the field for one way of taking the money: card details, terminal, return
 * URL for online checkout, or cash journal. The general factory accepts the terminal, cash journal
 * and card values together as optional arguments. Most properties are init-only, so after
 * construction only PaymentType and ServiceId can still change. Only the terminal and general
 * factories fill ServiceId.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.Enums.AccountingModule.PaymentMethods;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule;
public class InvoicePaymentRequestDTO
{
    /// <summary>
    /// Marks the parameterless constructor for System.Text.Json, which then assigns the init-only
    /// properties from the JSON.
    /// </summary>
    [JsonConstructor]
    public InvoicePaymentRequestDTO()
    {

    }
    public Guid InvoiceId { get; init; }
    public decimal Amount { get; init; }
    public Guid PaymentMethodId { get; init; }
    public PaymentType? PaymentType { get; set; }
    public Guid? PaymentMethodForCreatedPayment { get; init; }
    public CreditCardDTO? CreditCard { get; init; }
    public Guid? TerminalId { get; init; }
    public Guid? CashJournalId { get; init; }
    public string? ReturnUrl { get; init; }
    public Guid? HotelId { get; init; }
    public string? ServiceId { get; set; }
    /// <summary>
    /// Reads PaymentType on every call, so it follows later assignments through PaymentType's
    /// public setter.
    /// </summary>
    public bool HasPaymentType => PaymentType != null;
    /// <summary>
    /// Card request: sets CreditCard and leaves TerminalId, CashJournalId, ReturnUrl and ServiceId
    /// null.
    /// </summary>
    public static InvoicePaymentRequestDTO CreateCreditCardPaymentRequest(Guid inoviceId, decimal amount, Guid paymentMethodId, CreditCardDTO creditCard, Guid? hotelId = null, PaymentType? paymentType = null, Guid? paymentMethodForCreatedPayment = null)
    {
        return new InvoicePaymentRequestDTO
        {
            Amount = amount,
            PaymentMethodId = paymentMethodId,
            PaymentType = paymentType,
            InvoiceId = inoviceId,
            CreditCard = creditCard,
            HotelId = hotelId,
            PaymentMethodForCreatedPayment = paymentMethodForCreatedPayment
        };
    }
    /// <summary>
    /// Terminal request: the "N" format gives 32 hex characters without hyphens, and [..10] keeps
    /// the first ten of them as ServiceId.
    /// </summary>
    public static InvoicePaymentRequestDTO CreateTerminalPaymentRequest(Guid inoviceId, decimal amount, Guid paymentMethodId, Guid terminalId, Guid? hotelId = null, PaymentType? paymentType = null, Guid? paymentMethodForCreatedPayment = null)
    {
        return new InvoicePaymentRequestDTO
        {
            Amount = amount,
            PaymentMethodId = paymentMethodId,
            PaymentType = paymentType,
            InvoiceId = inoviceId,
            TerminalId = terminalId,
            HotelId = hotelId,
            PaymentMethodForCreatedPayment = paymentMethodForCreatedPayment,
            // Ten random hex characters, so requests made at the same time get different ids.
            ServiceId = Guid.NewGuid().ToString("N")[..10]
        };
    }
    /// <summary>
    /// Online checkout request: returnUrl falls back to a fixed default when the caller omits it,
    /// and ServiceId stays null.
    /// </summary>
    public static InvoicePaymentRequestDTO CreateEcommercePaymentRequest(Guid inoviceId, decimal amount, Guid paymentMethodId, string returnUrl = "https://galbelix.de/", Guid? hotelId = null, PaymentType? paymentType = null, Guid? paymentMethodForCreatedPayment = null)
    {
        return new InvoicePaymentRequestDTO
        {
            Amount = amount,
            PaymentMethodId = paymentMethodId,
            PaymentType = paymentType,
            InvoiceId = inoviceId,
            ReturnUrl = returnUrl,
            HotelId = hotelId,
            PaymentMethodForCreatedPayment = paymentMethodForCreatedPayment
        };
    }
    /// <summary>
    /// Cash request: sets CashJournalId and leaves the card, terminal, return URL and ServiceId
    /// fields null.
    /// </summary>
    public static InvoicePaymentRequestDTO CreateCashPaymentRequest(Guid inoviceId, decimal amount, Guid paymentMethodId, Guid cashJournalId, Guid? hotelId = null, PaymentType? paymentType = null, Guid? paymentMethodForCreatedPayment = null)
    {
        return new InvoicePaymentRequestDTO
        {
            Amount = amount,
            PaymentMethodId = paymentMethodId,
            PaymentType = paymentType,
            InvoiceId = inoviceId,
            CashJournalId = cashJournalId,
            HotelId = hotelId,
            PaymentMethodForCreatedPayment = paymentMethodForCreatedPayment
        };
    }

    /// <summary>
    /// Every channel field is optional here, so a request may carry several of them or none;
    /// ReturnUrl is never set, and a ServiceId is generated just as in the terminal factory.
    /// </summary>
    public static InvoicePaymentRequestDTO CreateGeneralPaymentRequest(
        Guid inoviceId,
        decimal amount,
        Guid paymentMethodId,
        Guid? hotelId = null,
        PaymentType? paymentType = null,
        Guid? paymentMethodForCreatedPayment = null,
        Guid? terminalId = null,
        Guid? cashJournalId = null,
        CreditCardDTO? creditCard = null)
    {
        return new InvoicePaymentRequestDTO
        {
            Amount = amount,
            PaymentMethodId = paymentMethodId,
            PaymentType = paymentType,
            InvoiceId = inoviceId,
            HotelId = hotelId,
            PaymentMethodForCreatedPayment = paymentMethodForCreatedPayment,
            TerminalId = terminalId,
            CashJournalId = cashJournalId,
            CreditCard = creditCard,
            ServiceId = Guid.NewGuid().ToString("N")[..10]
        };
    }
}
