/*
 * Separates package items (100) from additional items (200). No member has the value 0, so
 * default(InvoiceItemType) matches neither member.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AccountingModule.Invoices
{
    public enum InvoiceItemType
    {
        [Description("Paketleistung")] PackageItem = 100,
        [Description("Zusatzleistung")] AdditionalItem = 200,
    }
}
