using System.Globalization;
using Newtonsoft.Json;

namespace DORLELIO.Shared.Core.Converter;

/// <summary>
/// DateOnly? as "yyyy-MM-dd" for Newtonsoft.Json; null and an empty string read as null.
/// </summary>
public class NewtonsoftDateOnlyJsonNullableConverter : JsonConverter<DateOnly?>
{
    private const string format = "yyyy-MM-dd";

    /// <inheritdoc />
    public override DateOnly? ReadJson(JsonReader reader, Type objectType, DateOnly? existingValue,
        bool hasExistingValue, JsonSerializer serializer)
    {
        return NewtonsoftDateOnlyJsonConverter.ReadDate(reader);
    }

    /// <inheritdoc />
    public override void WriteJson(JsonWriter writer, DateOnly? value, JsonSerializer serializer)
    {
        if (value.HasValue)
        {
            writer.WriteValue(value.Value.ToString(format, CultureInfo.InvariantCulture));
        }
        else
        {
            writer.WriteNull();
        }
    }
}
