// Stand-in for Galbelix.Components.Date.STTimeInput<TValue> of the maker's Blazor UI library (not held by the
// project): a time-of-day box (DateTime, TimeOnly, TimeSpan or their nullable forms) bound through
// Value/ValueChanged; a typed time keeps the date the value had.
using System.Globalization;
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Components.Date;

public class STTimeInput<TValue> : STFormInputBase<TValue>
{
    protected override string getCssClass => $"st-time-input {CssClass}";

    protected override bool TryParseValue(string text, out TValue value)
    {
        if (string.IsNullOrWhiteSpace(text) || !TimeSpan.TryParse(text, CultureInfo.InvariantCulture, out var time))
            return base.TryParseValue(text, out value) && string.IsNullOrWhiteSpace(text);

        var type = Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue);
        object result;
        if (type == typeof(DateTime))
            result = (currentValue is DateTime previous ? previous.Date : DateTime.Today).Add(time);
        else if (type == typeof(TimeOnly))
            result = TimeOnly.FromTimeSpan(time);
        else if (type == typeof(TimeSpan))
            result = time;
        else
        {
            value = default;
            return false;
        }

        value = (TValue)result;
        return true;
    }

    protected override string FormatValue(TValue value)
    {
        return value switch
        {
            DateTime dateTime => dateTime.ToString("HH:mm", CultureInfo.InvariantCulture),
            TimeOnly time => time.ToString("HH:mm", CultureInfo.InvariantCulture),
            TimeSpan span => span.ToString(@"hh\:mm", CultureInfo.InvariantCulture),
            _ => null
        };
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        BuildInput(builder, "time");
    }
}
