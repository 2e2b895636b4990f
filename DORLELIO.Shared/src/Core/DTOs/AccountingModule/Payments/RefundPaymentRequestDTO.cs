/*
 * Request to refund one payment amount on an invoice, with an optional cash journal session.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public record RefundPaymentRequestDTO(Guid InvoiceId, Guid PaymentAmountId, Guid? CashJournalSessionId = null);
