/*
 * Converts DateOnly values to and from JSON strings in the fixed yyyy-MM-dd form, using the
 * invariant culture so the text does not depend on local culture settings.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.Converter;

public class DateOnlyJsonConverter : JsonConverter<DateOnly>
{
    private const string format = "yyyy-MM-dd";

    /// <inheritdoc />
    public override DateOnly Read(ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // ParseExact rejects any other layout, such as a one-digit month, with a FormatException.
        return DateOnly.ParseExact(reader.GetString()!, format, CultureInfo.InvariantCulture);
    }

    /// <inheritdoc />
    public override void Write(Utf8JsonWriter writer,
        DateOnly value,
        JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToString(format, CultureInfo.InvariantCulture));
    }
}
