/*
 * Supplies the culture used for formatting and parsing; it is always German (Germany) and is
 * created afresh on each call, regardless of the thread's current culture.
 */
using DORLELIO.Shared.Core.Shared.Interfaces;
using System.Globalization;

namespace DORLELIO.Shared.Core.Services
{
    public class CultureService : ICultureService
    {
        /// <summary>
        /// Returns the currently used CultureInfo
        /// </summary>
        public CultureInfo GetCurrentCulture()
        {
            return CultureInfo.CreateSpecificCulture("de-DE");
        }
    }
}
