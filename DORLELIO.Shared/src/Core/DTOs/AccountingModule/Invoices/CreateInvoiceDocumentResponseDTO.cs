/*
 * Response holding the generated invoice document as a file.
 */
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public record CreateInvoiceDocumentResponseDTO(FileDTO InvoiceDocument);
