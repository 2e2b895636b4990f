using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// How an appointment repeats ("Wiederholung" in the appointment dialog); beside it the event
    /// keeps its iCalendar RecurrenceRule, whose frequencies these are.
    /// </summary>
    public enum EventRecurrenceType
    {
        [Description("Keine")] None = 0,
        [Description("Täglich")] Daily = 1,
        [Description("Wöchentlich")] Weekly = 2,
        [Description("Monatlich")] Monthly = 3,
        [Description("Jährlich")] Yearly = 4
    }
}
