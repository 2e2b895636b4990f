/*
 * Converts non-nullable DateOnly for Newtonsoft.Json, writing invariant yyyy-MM-dd strings.
 * ReadDate holds all token handling and is shared with NewtonsoftDateOnlyJsonNullableConverter;
 * ReadJson only turns its null result into an error.
 */
using System.Globalization;
using Newtonsoft.Json;

namespace DORLELIO.Shared.Core.Converter;

/// <summary>
/// DateOnly as "yyyy-MM-dd" for Newtonsoft.Json. Reads the string form, and a date that the
/// reader has already parsed into a DateTime (its default DateParseHandling).
/// </summary>
public class NewtonsoftDateOnlyJsonConverter : JsonConverter<DateOnly>
{
    private const string format = "yyyy-MM-dd";

    /// <inheritdoc />
    public override DateOnly ReadJson(JsonReader reader, Type objectType, DateOnly existingValue,
        bool hasExistingValue, JsonSerializer serializer)
    {
        // A JSON null or an empty string gives null from ReadDate, which a DateOnly cannot hold,
        // so it becomes a JsonSerializationException.
        return ReadDate(reader) ?? throw new JsonSerializationException($"Cannot convert null to {nameof(DateOnly)}.");
    }

    /// <inheritdoc />
    public override void WriteJson(JsonWriter writer, DateOnly value, JsonSerializer serializer)
    {
        writer.WriteValue(value.ToString(format, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Returns null for null tokens and empty strings, a date for Date or yyyy-MM-dd String tokens,
    /// and throws for anything else.
    /// </summary>
    internal static DateOnly? ReadDate(JsonReader reader)
    {
        switch (reader.TokenType)
        {
            case JsonToken.Null:
                return null;
            // Under Newtonsoft's default DateParseHandling the reader has already turned date-like
            // text into a DateTime or DateTimeOffset, so there is no string left to parse.
            case JsonToken.Date:
                // For a DateTimeOffset the clock date as written is kept; the offset is dropped
                // without converting to UTC, and any time part is discarded.
                return reader.Value switch
                {
                    DateTimeOffset dateTimeOffset => DateOnly.FromDateTime(dateTimeOffset.DateTime),
                    _ => DateOnly.FromDateTime((DateTime)reader.Value)
                };
            case JsonToken.String:
                var text = (string)reader.Value;
                // Empty text reads as null, like a JSON null token.
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }
                // Only exact yyyy-MM-dd text parses; any other layout throws FormatException.
                return DateOnly.ParseExact(text, format, CultureInfo.InvariantCulture);
            default:
                // Numbers, booleans, objects, arrays and any other tokens are rejected here.
                throw new JsonSerializationException($"Unexpected token {reader.TokenType} when reading a {nameof(DateOnly)}.");
        }
    }
}
