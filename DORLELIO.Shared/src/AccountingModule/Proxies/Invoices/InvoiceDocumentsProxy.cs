/*
 * Wraps the two document endpoints under the accounting/InvoiceDocuments route as calls on the
 * shared IPMSApiClient. Both methods build the path from the method's own name, the invoice id and
 * the template id, and only differ in HTTP helper and result type.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Invoices;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Invoices
{
    /// <summary>
    /// Internal proxy that does not derive from DORLELIOProxyBase. It uses its own controller route,
    /// which cannot be overridden.
    /// </summary>
    internal class InvoiceDocumentsProxy : IInvoiceDocumentsProxy
    {
        private readonly IPMSApiClient client;
        private string controller = "accounting/InvoiceDocuments";

        public InvoiceDocumentsProxy(IPMSApiClient client)
        {
            this.client = client;
        }

        public async Task<List<FileDTO>?> CreateInvoiceDocumentAsync(Guid invoiceId, Guid? invoiceTemplateId = null)
        {
            // The action segment comes from nameof, so it is the literal
            // "CreateInvoiceDocumentAsync" and renaming the method changes the route. A null
            // template id becomes default(Guid), so the path always has three segments: action,
            // invoice id, template id.
            var results = await client.GetAsync<FileDTO>(this.controller, $"{nameof(CreateInvoiceDocumentAsync)}/{invoiceId}/{invoiceTemplateId.GetValueOrDefault()}");
            return results;
        }

        public async Task<StringResultDTO?> CreateInvoiceDocumentPreviewAsync(Guid invoiceId, Guid? invoiceTemplateId = null)
        {
            // Uses the same three-segment path as document creation, with a null id argument and
            // fromCache set to true. The preview text comes back wrapped in a StringResultDTO.
            var results = await client.GetByIdAsync<StringResultDTO>(null, this.controller, $"{nameof(CreateInvoiceDocumentPreviewAsync)}/{invoiceId}/{invoiceTemplateId.GetValueOrDefault()}", fromCache: true);
            return results;
        }
    }
}
