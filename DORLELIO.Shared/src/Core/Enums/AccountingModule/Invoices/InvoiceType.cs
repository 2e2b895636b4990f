/*
 * Invoice kinds 0 to 3 with German labels. LinkedInvoice (2) has no Description attribute, and an
 * unset value is MainInvoice.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AccountingModule.Invoices
{
    public enum InvoiceType
    {
        [Description("Hauptrechnung")] MainInvoice = 0,
        [Description("Rechnung")] AnotherInvoice = 1,
        LinkedInvoice = 2,
        [Description("Stornorechnung")] CancellationInvoice = 3,
    }
}
