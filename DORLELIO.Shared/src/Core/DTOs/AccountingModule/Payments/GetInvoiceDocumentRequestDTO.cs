/*
 * Request record naming, by Guid, the invoice whose document is wanted.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public record GetInvoiceDocumentRequestDTO(Guid InvoiceId);
