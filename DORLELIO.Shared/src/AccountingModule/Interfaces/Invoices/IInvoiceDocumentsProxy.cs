/*
 * Contract for invoice documents: one call returns the generated files, the other returns a
 * preview as a string result, with an optional template id.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Invoices {
    public interface IInvoiceDocumentsProxy {
        public Task<List<FileDTO>> CreateInvoiceDocumentAsync(Guid invoiceId, Guid? invoiceTemplateId = null);
        public Task<StringResultDTO> CreateInvoiceDocumentPreviewAsync(Guid invoiceId, Guid? invoiceTemplateId = null);
    }
}
