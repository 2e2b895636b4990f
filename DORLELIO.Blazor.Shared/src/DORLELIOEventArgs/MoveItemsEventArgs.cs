/*
 * Describes a move of invoice items from an optional source invoice to a target invoice, with
 * flags telling what was dragged and whether the dragged item was selected.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

namespace DORLELIO.Blazor.Shared.DORLELIOEventArgs;

public class MoveItemsEventArgs
{
    public List<InvoiceItemDTO> InvoiceItems { get; set; }
    public InvoiceDTO? FromInvoice { get; set; }
    public InvoiceDTO TargetInvoice { get; set; }
    public bool IsPackageDragged { get; set; }
    public bool IsGroupDragged { get; set; }
    public bool IsDraggedItemSelected { get; set; }
}
