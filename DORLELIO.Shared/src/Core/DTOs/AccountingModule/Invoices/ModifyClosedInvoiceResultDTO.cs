/*
 * Groups the affected invoice, its cancellation and the replacement invoice after a closed invoice
 * is changed.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public class ModifyClosedInvoiceResultDTO
    {
        public InvoiceDTO Invoice { get; set; }

        public InvoiceDTO CancellationInvoice { get; set; }

        public InvoiceDTO NewInvoice { get; set; }
    }
}
