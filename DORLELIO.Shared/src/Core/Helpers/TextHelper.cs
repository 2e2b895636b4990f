using System;
using System.Globalization;

namespace DORLELIO.Shared.Core.Helpers
{
    public static class TextHelper
    {
        /// <summary>
        /// Natural order for sorting: runs of digits compare by their number, the text between
        /// them case-insensitively. Example: "Zimmer 2" comes before "Zimmer 10".
        /// </summary>
        public static int CompareNatural(string x, string y)
        {
            x ??= string.Empty;
            y ??= string.Empty;
            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int startX = i, startY = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;
                    string numberX = x.Substring(startX, i - startX).TrimStart('0');
                    string numberY = y.Substring(startY, j - startY).TrimStart('0');
                    // Without leading zeros the longer run is the larger number.
                    int result = numberX.Length != numberY.Length
                        ? numberX.Length.CompareTo(numberY.Length)
                        : string.CompareOrdinal(numberX, numberY);
                    if (result != 0) return result;
                }
                else
                {
                    int startX = i, startY = j;
                    while (i < x.Length && !char.IsDigit(x[i])) i++;
                    while (j < y.Length && !char.IsDigit(y[j])) j++;
                    int result = string.Compare(x.Substring(startX, i - startX), y.Substring(startY, j - startY), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase);
                    if (result != 0) return result;
                }
            }
            return (x.Length - i).CompareTo(y.Length - j);
        }

        /// <summary>
        /// Perceived brightness of a hex colour ("#RRGGBB", "RRGGBB" or the short "#RGB") from 0
        /// (black) to 1 (white), weighting red, green and blue as 0.299, 0.587 and 0.114. An empty
        /// or unreadable colour gives 0.
        /// </summary>
        public static float CalculateLuminance(string color)
        {
            if (string.IsNullOrWhiteSpace(color)) return 0;
            string hex = color.Trim().TrimStart('#');
            if (hex.Length == 3)
            {
                hex = string.Concat(hex[0], hex[0], hex[1], hex[1], hex[2], hex[2]);
            }
            if (hex.Length != 6 || !int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int rgb))
            {
                return 0;
            }
            int red = (rgb >> 16) & 0xFF;
            int green = (rgb >> 8) & 0xFF;
            int blue = rgb & 0xFF;
            return (0.299f * red + 0.587f * green + 0.114f * blue) / 255f;
        }
    }
}
