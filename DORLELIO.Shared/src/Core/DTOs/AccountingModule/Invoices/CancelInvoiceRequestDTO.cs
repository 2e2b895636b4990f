/*
 * Names the invoice to cancel by its id and nothing more.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public record CancelInvoiceRequestDTO(Guid InvoiceId);
}
