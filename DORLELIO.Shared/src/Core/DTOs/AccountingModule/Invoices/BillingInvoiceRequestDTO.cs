/*
 * Carries an invoice id and an optional template id for billing.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public record BillingInvoiceRequestDTO(Guid InvoiceId, Guid? InvoiceTemplateId);
}
