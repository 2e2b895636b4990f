/*
 * Exposes the system clock through IDateTimeProvider; Now and Today use the machine's local time
 * zone, while UtcNow returns Coordinated Universal Time.
 */
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.Services
{
    internal class DateTimeProvider : IDateTimeProvider
    {
        public DateTime Now()
        {
            return DateTime.Now;
        }

        public DateTime UtcNow()
        {
            return DateTime.UtcNow;
        }

        public DateTime Today()
        {
            return DateTime.Today;
        }
    }
}
