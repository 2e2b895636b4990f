/*
 * Invoice states with German labels, spaced by 10. Numeric comparisons follow these values, so for
 * example status >= Invoiced (20) also matches Cancelled (40).
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AccountingModule.Invoices
{
    public enum InvoiceStatus
    {
        [Description("Entwurf")] Draft = 0,
        [Description("In Bearbeitung")] InProgress = 10,
        [Description("Fakturiert")] Invoiced = 20,
        [Description("Fiskalisiert")] Fiscalized = 30,
        [Description("Storniert")] Cancelled = 40,
    }
}
