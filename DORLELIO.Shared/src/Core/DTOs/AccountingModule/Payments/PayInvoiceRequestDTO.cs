/*
 * Request to pay an amount on an invoice through a payment method; the terminal, session, card and
 * e-commerce data default to null.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public record PayInvoiceRequestDTO(Guid InvoiceId, Guid PaymentMethodId, decimal Amount, Guid? TerminalId = null, Guid? CashJournalSessionId = null, CreditCardDTO? CreditCard = null, EcomPaymentRequestDTO? EcomPaymentRequest = null);
