/*
 * Request to set automatic payment for an invoice, with an optional credit card id for the
 * charges.
 */
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public record ConfigureInvoiceAutomaticPaymentRequestDTO(Guid InvoiceId, bool PayAutomatically, Guid? CreditCardForAutomaticChargesId);
