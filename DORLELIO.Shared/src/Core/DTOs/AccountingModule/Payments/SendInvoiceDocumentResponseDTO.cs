/*
 * An empty record whose responses carry no data.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments
{
    public record SendInvoiceDocumentResponseDTO
    {
    }
}
