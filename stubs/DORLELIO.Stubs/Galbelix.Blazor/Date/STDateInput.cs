// Stand-in for Galbelix.Components.Date.STDateInput<TValue> of the maker's Blazor UI library (not held by the
// project): a date box (DateTime, DateOnly, DateTimeOffset or their nullable forms) bound through Value/ValueChanged;
// a changed date also raises OnChange. A picked date keeps the time of day the value had.
using System.Globalization;
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Components.Date;

public class STDateInput<TValue> : STFormInputBase<TValue>
{
    protected override string getCssClass => $"st-date-input {CssClass}";

    protected override bool TryParseValue(string text, out TValue value)
    {
        if (string.IsNullOrWhiteSpace(text))
            return base.TryParseValue(text, out value);

        if (!BindConverter.TryConvertTo(text, CultureInfo.InvariantCulture, out value))
            return false;

        if (value is DateTime picked && currentValue is DateTime previous)
            value = (TValue)(object)picked.Date.Add(previous.TimeOfDay);
        return true;
    }

    protected override string FormatValue(TValue value)
    {
        return value switch
        {
            DateTime dateTime => dateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            DateOnly date => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            DateTimeOffset dateTimeOffset => dateTimeOffset.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            _ => null
        };
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        BuildInput(builder, "date");
    }
}
