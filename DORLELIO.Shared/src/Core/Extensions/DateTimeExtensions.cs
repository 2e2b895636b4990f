/*
 * Zeroes the seconds of a DateTime but keeps milliseconds, so 10:15:42.500 becomes 10:15:00.500.
 */
using System;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime TrimSeconds(this DateTime dt)
            => dt.AddSeconds(-dt.Second);
    }
}
