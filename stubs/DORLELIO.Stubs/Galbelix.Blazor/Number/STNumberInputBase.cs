// Stand-in for the common part of the number inputs in Galbelix.Components.Number of the maker's Blazor UI library
// (not held by the project): a number box bound to a numeric (or nullable numeric) value; the browser hands the
// number over in invariant notation.
using System.Globalization;
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Components.Number;

public abstract class STNumberInputBase<TValue> : STAlphanumericFormInputBase<TValue>
{
    protected virtual string Step => "any";

    protected override string getCssClass => $"st-number-input {CssClass}";

    protected override string getInputCssClass => $"{base.getInputCssClass} {(ShowSpinnerButton ? "" : "hide-spinners")}";

    protected override bool TryParseValue(string text, out TValue value)
    {
        if (string.IsNullOrWhiteSpace(text))
            return base.TryParseValue(text, out value);
        return BindConverter.TryConvertTo(text, CultureInfo.InvariantCulture, out value);
    }

    protected override string FormatValue(TValue value)
    {
        return BindConverter.FormatValue(value, CultureInfo.InvariantCulture)?.ToString();
    }

    /// <summary>Extra attributes of the input element.</summary>
    protected virtual Dictionary<string, object> InputAttributes()
    {
        return new Dictionary<string, object> { ["step"] = Step };
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        BuildInput(builder, "number", "onchange", InputAttributes());
    }
}
