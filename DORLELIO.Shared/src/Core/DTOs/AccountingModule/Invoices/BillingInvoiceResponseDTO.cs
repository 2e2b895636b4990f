/*
 * Wraps the invoice document file returned for a billing request.
 */
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public record BillingInvoiceResponseDTO(FileDTO InvoiceDocument);
}
