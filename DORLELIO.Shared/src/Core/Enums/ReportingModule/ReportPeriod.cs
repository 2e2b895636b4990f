/*
 * Picks the time range a report covers: the last, current or next year, month, week or day, or a
 * custom range. Values run implicitly from LastYear = 0 to Custom = 16, so inserting a member
 * shifts everything after it.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum ReportPeriod
    {
        [Description("Letztes Jahr")]
        LastYear,

        [Description("Letzter Monat")]
        LastMonth,

        [Description("Letzte Woche")]
        LastWeek,

        [Description("Letzter Tag")]
        LastDay,

        /// <summary>
        /// The Current members run from the start of the unit up to now ("bis jetzt"). The ToEnd
        /// members below cover the whole unit, including what is still ahead ("bis Ende").
        /// </summary>
        [Description("Aktuelles Jahr (bis jetzt)")]
        CurrentYear,

        [Description("Aktueller Monat (bis jetzt)")]
        CurrentMonth,

        [Description("Aktuelle Woche (bis jetzt)")]
        CurrentWeek,

        [Description("Aktueller Tag (bis jetzt)")]
        CurrentDay,

        [Description("Aktuelles Jahr (bis Ende)")]
        CurrentYearToEnd,

        [Description("Aktueller Monat (bis Ende)")]
        CurrentMonthToEnd,

        [Description("Aktuelle Woche (bis Ende)")]
        CurrentWeekToEnd,

        [Description("Aktueller Tag (bis Ende)")]
        CurrentDayToEnd,

        [Description("Nächstes Jahr")]
        NextYear,

        [Description("Nächster Monat")]
        NextMonth,

        [Description("Nächste Woche")]
        NextWeek,

        [Description("Nächster Tag")]
        NextDay,

        /// <summary>
        /// Custom is the only member not tied to a calendar unit, so its range cannot be derived
        /// from the member alone.
        /// </summary>
        [Description("Benutzerdefiniert")]
        Custom
    }
}
