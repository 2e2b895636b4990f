/*
 * Contract for adding a list of invoice items to a reservation's main invoice; it returns no data.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Invoices {
    public interface IInvoiceUnitProxy {
        Task AddInvoiceItemsToMainInvoice(Guid reservationId, List<InvoiceItemDTO> invoiceItems, string? cultureCode = null);
    }
}
