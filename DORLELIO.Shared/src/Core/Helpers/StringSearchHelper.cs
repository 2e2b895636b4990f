/*
 * Gives edit-distance measures and a character-overlap count for fuzzy string comparison. Both
 * distance methods fill a (src.Length+1) by (target.Length+1) table. Cell [i, j] holds the fewest
 * edits that turn the first i characters of src into the first j of target, and the bottom-right
 * cell is returned.
 */
using System;

namespace DORLELIO.Shared.Core.Helpers
{
    public static class StringSearchHelper
    {
        public static int DamerauLevenshteinDistance(string src, string target)
        {
            var lenght = new { Height = src.Length + 1, Width = target.Length + 1 };

            var matrix = new int[lenght.Height, lenght.Width];

            // Row and column zero hold the cost of deleting or inserting every character so far.
            for (var i = 0; i < lenght.Height; i++)
            {
                matrix[i, 0] = i;
            }

            for (var j = 0; j < lenght.Width; j++)
            {
                matrix[0, j] = j;
            }

            for (var i = 1; i < lenght.Height; i++)
            {
                for (var j = 1; j < lenght.Width; j++)
                {
                    int cost = src[i - 1] == target[j - 1] ? 0 : 1;

                    int insertion = matrix[i, j - 1] + 1;
                    int deletion = matrix[i - 1, j] + 1;
                    int substitution = matrix[i - 1, j - 1] + cost;

                    int distance = Math.Min(insertion, Math.Min(deletion, substitution));
                    // An adjacent swap counts as one edit: "ab" to "ba" gives 1 here, while
                    // LevenshteinDistance gives 2. The jump back to [i-2, j-2] means a swapped
                    // pair is not edited again.
                    if (i > 1 && j > 1 && src[i - 1] == target[j - 2] && src[i - 2] == target[j - 1])
                    {
                        distance = Math.Min(distance, matrix[i - 2, j - 2] + cost);
                    }

                    matrix[i, j] = distance;
                }
            }

            return matrix[lenght.Height - 1, lenght.Width - 1];
        }

        public static int LevenshteinDistance(string src, string target)
        {
            var n = src.Length;
            var m = target.Length;
            // Empty inputs return the other string's length before any table cell is filled.
            var distance = new int[n + 1, m + 1];

            // Step 1
            if (n == 0) return m;

            if (m == 0) return n;

            // Step 2
            for (var i = 0; i <= n; distance[i, 0] = i++)
            {
            }

            for (var j = 0; j <= m; distance[0, j] = j++)
            {
            }

            // Step 3
            for (var i = 1; i <= n; i++)
            {
                //Step 4
                for (var j = 1; j <= m; j++)
                {
                    // Step 5
                    var cost = target[j - 1] == src[i - 1] ? 0 : 1;

                    // Step 6
                    distance[i, j] = Math.Min(
                        Math.Min(distance[i - 1, j] + 1, distance[i, j - 1] + 1),
                        distance[i - 1, j - 1] + cost);
                }
            }

            // Step 7
            return distance[n, m];
        }

        public static int NumberOfMatchingChars(string s1, string s2)
        {
            if (string.IsNullOrEmpty(s1) || string.IsNullOrEmpty(s2))
            {
                return 0;
            }

            var count = 0;
            // Counts positions of s1 whose character occurs anywhere in s2, case-sensitively and
            // with repeats: "aab" against "a" gives 2.
            for (var i = 0; i < s1.Length; i++)
            {
                if (s2.IndexOf(s1[i]) >= 0)
                {
                    count++;
                }
            }

            return count;
        }
    }
}
