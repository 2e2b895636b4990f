namespace DORLELIO.Shared.Core.Helpers
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// The days from <paramref name="from"/> up to and including <paramref name="until"/>.
        /// Nothing when until is before from.
        /// </summary>
        public static IEnumerable<DateOnly> EachDay(this DateOnly from, DateOnly until)
        {
            for (var day = from; day <= until; day = day.AddDays(1))
            {
                yield return day;
            }
        }

        /// <summary>
        /// The calendar day of the date and time; the time of day is dropped.
        /// </summary>
        public static DateOnly ToDateOnly(this DateTime dateTime)
        {
            return DateOnly.FromDateTime(dateTime);
        }

        /// <summary>
        /// The calendar day of the date and time, or null when there is none.
        /// </summary>
        public static DateOnly? ToDateOnly(this DateTime? dateTime)
        {
            return dateTime.HasValue ? DateOnly.FromDateTime(dateTime.Value) : null;
        }

        /// <summary>
        /// Whole minutes elapsed since midnight (0 to 1439); seconds are dropped.
        /// </summary>
        public static int TotalMinutesOfDay(DateTime dateTime)
        {
            return dateTime.Hour * 60 + dateTime.Minute;
        }

        /// <summary>
        /// Whether the day is a Saturday or a Sunday.
        /// </summary>
        public static bool IsWeekend(DateOnly date)
        {
            return date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;
        }
    }
}
