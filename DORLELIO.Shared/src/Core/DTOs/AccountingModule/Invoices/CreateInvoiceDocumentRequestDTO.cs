/*
 * Request to build a document for an invoice, with an optional template id.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public record CreateInvoiceDocumentRequestDTO(Guid InvoiceId, Guid? InvoiceTemplateId);
