/*
 * Chooses when a report is dispatched: daily, on a given weekday, or on the first or last day of
 * the week or month, as the German descriptions read.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum DispatchTime
    {
        [Description("Täglich")]
        Daily,
        /// <summary>
        /// Values are implicit, so Monday = 1 through Sunday = 7, and FirstOfWeek through
        /// LastOfMonth are 8 to 11. These do not match System.DayOfWeek, where Sunday is 0 and
        /// Monday is 1, so a direct cast between the two shifts the day.
        /// </summary>
        [Description("Montags")]
        Monday,
        [Description("Dienstags")]
        Thuesday,
        [Description("Mittwochs")]
        Wednesday,
        [Description("Donnerstags")]
        Thursday,
        [Description("Freitags")]
        Friday,
        [Description("Samstags")]
        Saturday,
        [Description("Sonntags")]
        Sunday,
        [Description("Am ersten Tag der Woche")]
        FirstOfWeek,
        [Description("Am letzten Tag der Woche")]
        LastOfWeek,
        [Description("Am ersten Tag des Monats")]
        FirstOfMonth,
        [Description("Am letzten Tag des Monats")]
        LastOfMonth
    }
}
