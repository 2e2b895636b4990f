/*
 * Positional record with no members: it carries no data, so any two instances compare equal.
 */
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public record ConfigureAutomaticInvoiceProcessingResponseDTO;
