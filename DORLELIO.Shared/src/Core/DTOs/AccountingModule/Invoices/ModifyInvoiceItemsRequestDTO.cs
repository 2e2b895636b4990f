/*
 * Names an invoice and the items to add to it and delete from it.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public class ModifyInvoiceItemsRequestDTO
    {
        public Guid? InvoiceId { get; set; }

        public List<InvoiceItemDTO>? AddItems { get; set; }

        public List<InvoiceItemDTO>? DeleteItems { get; set; }
    }
}
