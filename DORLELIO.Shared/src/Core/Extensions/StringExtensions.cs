/*
 * String helpers for null checks, replacing the first or last occurrence of a substring, joining
 * non-empty values, trimming one trailing substring, defaulting empty strings and repeating text.
 */
using DORLELIO.Shared.Core.Interfaces;
using System.Text;

namespace DORLELIO.Shared.Core.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Works on a null reference too, since extension methods are static calls.
    /// </summary>
    public static bool IsNullOrEmpty(this string value)
    {
        return string.IsNullOrEmpty(value);
    }

    #region replace
    public static string ReplaceFirstOccurrence(this string source, string find, string replace)
    {
        //https://stackoverflow.com/questions/141897/using-net-how-can-you-find-the-index-of-the-first-character-in-a-string-other-th
        int place = source.IndexOf(find);
        // Not found returns source unchanged; otherwise ("a-b-c", "-", "+") gives "a+b-c", and the
        // last-occurrence version gives "a-b+c".
        if (place < 0)
            return source;
        string result = source.Remove(place, find.Length).Insert(place, replace);
        return result;
    }


    public static string ReplaceLastOccurrence(this string source, string find, string replace)
    {
        int place = source.LastIndexOf(find);
        if (place < 0)
            return source;
        string result = source.Remove(place, find.Length).Insert(place, replace);
        return result;
    }
    #endregion

    public static string Join(string delimiter, params object?[] values)
    {
        var builder = new StringBuilder();
        foreach (var value in values)
        {
            // Null and empty values are skipped; each kept value is followed by the delimiter, and
            // the last delimiter is trimmed, so Join(", ", "a", null, "b") gives "a, b".
            if (string.IsNullOrEmpty(value?.ToString()))
                continue;


            builder.Append(value.ToString());
            builder.Append(delimiter);
        }

        return builder.ToString().TrimEnd(delimiter);
    }

    public static string TrimEnd(this string source, string value)
    {
        // Removes just one trailing occurrence: "a--".TrimEnd("-") gives "a-".
        return source.EndsWith(value) ? source.Remove(source.LastIndexOf(value)) : source;
    }

    public static string GetValueOrDefault(this string @string, string @default)
    {
        return @string.IsNullOrEmpty() ? @default : @string;
    }

    public static string GetValueOrDefault(this string value)
        => !string.IsNullOrEmpty(value) ? value : "";

    public static string Repeat(this string text, int n)
    {
        //https://stackoverflow.com/a/40228693
        ReadOnlySpan<char> span = text.AsSpan();
        // An n of 0 gives an empty string; a negative n makes the array size negative and throws.
        Span<char> buffer = new char[span.Length * n];

        for (var i = 0; i < n; i++)
        {
            span.CopyTo(buffer.Slice(i * span.Length, span.Length));
        }

        return buffer.ToString();
    }
}
