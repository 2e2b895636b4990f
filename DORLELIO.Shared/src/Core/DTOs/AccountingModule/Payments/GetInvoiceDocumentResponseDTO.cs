/*
 * Response record returning an invoice document as Base64 text with its file name.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public record GetInvoiceDocumentResponseDTO(string Base64Content, string FileName);
