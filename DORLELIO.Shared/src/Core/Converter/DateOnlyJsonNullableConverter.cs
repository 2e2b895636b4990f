/*
 * Converts DateOnly? to and from JSON strings in the invariant yyyy-MM-dd form for
 * System.Text.Json. It reads JSON null tokens and empty strings as null, and writes a missing
 * value as JSON null.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.Converter;

/// <summary>
/// DateOnly? as "yyyy-MM-dd" for System.Text.Json; JSON null and an empty string read as null.
/// </summary>
public class DateOnlyJsonNullableConverter : JsonConverter<DateOnly?>
{
    /// <summary>
    /// Used for both reading and writing, so the two directions always agree.
    /// </summary>
    private const string format = "yyyy-MM-dd";

    /// <inheritdoc />
    public override bool HandleNull => true;

    /// <inheritdoc />
    public override DateOnly? Read(ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // HandleNull is true, so the serializer passes null tokens here instead of setting null
        // itself; they must be caught before GetString.
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }

        // A number or other non-string token makes GetString throw InvalidOperationException.
        var text = reader.GetString();
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        // Only exact yyyy-MM-dd text parses; a time part or an unpadded month makes ParseExact
        // throw FormatException.
        return DateOnly.ParseExact(text, format, CultureInfo.InvariantCulture);
    }

    /// <inheritdoc />
    public override void Write(Utf8JsonWriter writer,
        DateOnly? value,
        JsonSerializerOptions options)
    {
        if (value.HasValue)
        {
            writer.WriteStringValue(value.Value.ToString(format, CultureInfo.InvariantCulture));
        }
        else
        {
            // Written explicitly because HandleNull routes null values to this method too.
            writer.WriteNullValue();
        }
    }
}
