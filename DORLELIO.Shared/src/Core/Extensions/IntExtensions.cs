/*
 * Formats int and long byte counts as readable file sizes through FileHelpers.BytesToString; the
 * int overload widens to long first.
 */
using DORLELIO.Shared.Core.Helpers;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class IntExtensions
    {
        public static string ToHumanReadableFilesize(this int bytes)
        {
            return FileHelpers.BytesToString(Convert.ToInt64(bytes));
        }

        public static string ToHumanReadableFilesize(this long bytes)
        {
            return FileHelpers.BytesToString(bytes);
        }
    }
}
