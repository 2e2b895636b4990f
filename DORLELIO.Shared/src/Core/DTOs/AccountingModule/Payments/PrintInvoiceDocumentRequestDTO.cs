/*
 * Request record naming, by Guid, the invoice whose document should be printed.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public record PrintInvoiceDocumentRequestDTO(Guid InvoiceId);
