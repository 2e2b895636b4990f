/*
 * Request naming an invoice and whether to process it automatically.
 */
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public record ConfigureAutomaticInvoiceProcessingRequestDTO(Guid InvoiceId, bool ProcessAutomatically);
