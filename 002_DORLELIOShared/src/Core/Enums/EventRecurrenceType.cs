namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// How an appointment repeats ("Wiederholung"): not at all, or every day, week, month or year
    /// (the frequencies of its iCalendar recurrence rule), up to Until when that is set.
    /// </summary>
    public enum EventRecurrenceType
    {
        None = 0,
        Daily = 1,
        Weekly = 2,
        Monthly = 3,
        Yearly = 4
    }
}
