using System.Globalization;

namespace DORLELIO.WebAPI.Services.DATEV.Core.Helpers
{
    /// <summary>
    /// Writes single values as fields of a DATEV EXTF (CSV) row: a missing value is an empty
    /// field, text is put in double quotes (inner quotes doubled), numbers and dates are bare.
    /// </summary>
    public static class ExtfHelper
    {
        public static string StringToString(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// An account number is written bare, without quotes or surrounding blanks.
        /// </summary>
        public static string KontoToString(string value)
        {
            return value?.Trim() ?? string.Empty;
        }

        public static string IntToString(int? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
        }

        public static string LongToString(long? value, string format)
        {
            return value?.ToString(format) ?? string.Empty;
        }

        public static string DecimalToString(decimal? value, string format)
        {
            return value?.ToString(format) ?? string.Empty;
        }

        /// <summary>
        /// true is written as 1 and false as 0.
        /// </summary>
        public static string BoolToString(bool? value)
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }

            return value.Value ? "1" : "0";
        }

        public static string DateOnlyToString(DateOnly? value, string format)
        {
            return value?.ToString(format, CultureInfo.InvariantCulture) ?? string.Empty;
        }
    }
}
