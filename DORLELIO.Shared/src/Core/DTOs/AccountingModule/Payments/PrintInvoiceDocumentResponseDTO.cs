/*
 * Response record holding a nullable Guid for a daily statement result.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public record PrintInvoiceDocumentResponseDTO(Guid? DailyStatementResultId);
