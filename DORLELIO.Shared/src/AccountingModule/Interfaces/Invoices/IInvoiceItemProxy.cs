/*
 * Extends the generic entity proxy for invoice items with reads and a bulk post scoped to one
 * invoice. GetNextInvoiceNumberAsync returns an InvoiceItemDTO rather than a bare number.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Invoices {
    public interface IInvoiceItemProxy : IEntityProxy<InvoiceItemDTO> {
        Task<InvoiceItemDTO> GetNextInvoiceNumberAsync(string? cultureCode = null);
        Task<List<InvoiceItemDTO>> GetForInvoiceAsync(Guid invoiceId, string? cultureCode = null);
        Task<List<InvoiceItemDTO>> PostForInvoiceAsync(Guid invoiceId, IEnumerable<InvoiceItemDTO> invoiceItems, string? cultureCode = null);
    }
}
