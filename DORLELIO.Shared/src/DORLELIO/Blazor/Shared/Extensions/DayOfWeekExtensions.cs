/*
 * Returns the name of a weekday as written in the current thread's UI culture, for display.
 */
using System;
using System.Threading;

namespace DORLELIO.Blazor.Shared.Extensions
{
    public static class DayOfWeekExtensions
    {
        public static string GetLocalDayName(this DayOfWeek dayOfweek)
        {
            return Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(dayOfweek);
        }
    }
}
