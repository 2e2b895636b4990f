/*
 * Payment states 0 to 6 with German labels. The default value 0 is named Draft but is labelled as
 * not paid.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AccountingModule.Invoices
{
    public enum PaymentStatus
    {
        [Description("Nicht bezahlt")] Draft = 0,
        [Description("Vorautorisierung")] Preauthorization = 1,
        [Description("Ausstehend")] Pending = 2,
        [Description("Erfolgreich")] Succeeded = 3,
        [Description("Abgelehnt")] Refused = 4,
        [Description("Abgebrochen")] Cancelled = 5,
        [Description("Rückerstattet")] Refunded = 6,
    }
}
