/*
 * Marks an invoice item as active (0) or deleted (1), with German labels; an unset value is
 * Active.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AccountingModule.Invoices
{
    public enum InvoiceItemStatus
    {
        [Description("Aktiv")] Active = 0,
        [Description("Gelöscht")] Deleted = 1,
    }
}
