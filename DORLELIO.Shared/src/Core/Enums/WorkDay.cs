/*
 * Weekdays with German labels, Sunday 0 to Saturday 6. This is the same numbering as
 * System.DayOfWeek, so a cast between the two keeps the day; OfferManagerSettingsArrivalDay uses 7
 * for Sunday instead.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums
{
    public enum WorkDay
    {
        [Description("Sonntag")] Sunday = 0,
        [Description("Montag")] Monday = 1,
        [Description("Dienstag")] Tuesday = 2,
        [Description("Mittwoch")] Wednesday = 3,
        [Description("Donnerstag")] Thursday = 4,
        [Description("Freitag")] Friday = 5,
        [Description("Samstag")] Saturday = 6,
    }
}
