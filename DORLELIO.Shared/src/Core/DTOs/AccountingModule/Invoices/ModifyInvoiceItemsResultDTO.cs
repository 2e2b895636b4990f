/*
 * Result type for an invoice item modification, with no base class.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public class ModifyInvoiceItemsResultDTO
{
}
