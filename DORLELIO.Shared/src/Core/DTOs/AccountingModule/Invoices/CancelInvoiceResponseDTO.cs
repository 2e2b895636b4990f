/*
 * Carries the cancellation invoice as the response's single positional value.
 */
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public record CancelInvoiceResponseDTO(InvoiceDTO CancellationInvoice);
}
