/*
 * Flag set of cash-desk reservation states; each state is its own bit, so states combine with
 * bitwise OR, and None (0) means no flag.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.CashDeskModule
{
    [Flags]
    public enum CashDeskReservationStatus
    {
        None = 0,
        [Description("Gebucht (unvollständig)")]
        Booked = 1, // 001
        [Description("Gebucht")]
        Booked_Completed = 1 << 1,  // 010
        [Description("Eingecheckt")]
        Checked_In = 1 << 2, // 100
        [Description("Ausgecheckt")]
        Checked_Out = 1 << 3 // 1000
    }
}
