/*
 * Adds two invoices to the shared result type: the invoice and its cancellation invoice.
 */
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public class InvoiceCancellationResultDTO : ResultDTO
    {
        public InvoiceDTO Invoice { get; set; }
        public InvoiceDTO CancellationInvoice { get; set; }
    }
}
