/*
 * Points in time relative to booking, arrival and departure, plus a daily option, numbered 1 to 8
 * with German labels. No member has the value 0, so a default-initialised TraceTime matches no
 * named member.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.ScheduleModule.Appointments
{
    public enum TraceTime
    {
        [Description("Nach Buchung")]
        AfterBooking = 1,
        [Description("Bei Anreise")]
        OnArrivalDay = 2,
        [Description("Vor Anreise")]
        BeforeArrival = 3,
        [Description("Nach Anreise")]
        AfterArrival = 4,
        [Description("Bei Abreise")]
        OnDepartureDay = 5,
        [Description("Vor Abreise")]
        BeforeDeparture = 6,
        [Description("Nach Abreise")]
        AfterDeparture = 7,
        [Description("Täglich")]
        Daily = 8
    }
}
