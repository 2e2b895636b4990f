// Stand-in for Galbelix.Components.Number.STPriceInput<TValue> of the maker's Blazor UI library (not held by the
// project): a text box for an amount of money. It shows the value with two decimals; a click shows the bare number
// for editing, and leaving the box reads the typed text (ValueDisplayString) into the value.
using System.Globalization;
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Galbelix.Components.Number;

public class STPriceInput<TValue> : STAlphanumericFormInputBase<TValue>
{
    private TValue shownValue;
    private bool hasShownValue;

    /// <summary>The text the box shows and the user types into.</summary>
    public string ValueDisplayString { get; set; }

    protected override string getCssClass => $"st-price-input {CssClass}";

    protected override void OnParametersSet()
    {
        if (!hasShownValue || !EqualityComparer<TValue>.Default.Equals(shownValue, Value))
        {
            shownValue = Value;
            hasShownValue = true;
            ValueDisplayString = FormatPrice(Value);
        }
    }

    private static string FormatPrice(TValue value)
    {
        return value == null ? "" : Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString("N2", CultureInfo.CurrentCulture);
    }

    protected override bool TryParseValue(string text, out TValue value)
    {
        if (string.IsNullOrWhiteSpace(text))
            return base.TryParseValue(text, out value);

        var cleaned = text.Replace("€", "").Trim();
        if (decimal.TryParse(cleaned, NumberStyles.Number, CultureInfo.CurrentCulture, out var amount))
            return BindConverter.TryConvertTo(amount.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, out value);

        value = default;
        return false;
    }

    /// <summary>Reads the typed text into the value and shows it formatted again.</summary>
    protected virtual void FocusOut(FocusEventArgs args)
    {
        if (TryParseValue(ValueDisplayString, out var value))
        {
            currentValue = value;
            shownValue = value;
            hasShownValue = true;
        }
        ValueDisplayString = FormatPrice(currentValue);
    }

    /// <summary>Shows the bare number so it can be edited.</summary>
    protected virtual void Click(MouseEventArgs args)
    {
        if (IsReadonly || currentValue == null)
            return;
        ValueDisplayString = Convert.ToDecimal(currentValue, CultureInfo.CurrentCulture).ToString("0.##", CultureInfo.CurrentCulture);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", getCssClass);
        builder.AddAttribute(2, "style", getCssStyle);
        builder.AddAttribute(3, "id", wrapperId);

        builder.OpenRegion(4);
        BuildLabel(builder);
        builder.CloseRegion();

        builder.OpenElement(5, "input");
        builder.AddMultipleAttributes(6, AdditionalAttributes);
        builder.AddAttribute(7, "id", inputId);
        builder.AddAttribute(8, "type", "text");
        builder.AddAttribute(9, "inputmode", "decimal");
        builder.AddAttribute(10, "class", getInputCssClass);
        builder.AddAttribute(11, "style", getInputCssStyle);
        builder.AddAttribute(12, "disabled", IsReadonly);
        builder.AddAttribute(13, "value", ValueDisplayString);
        builder.AddAttribute(14, "oninput", EventCallback.Factory.CreateBinder<string>(this, text => ValueDisplayString = text, ValueDisplayString));
        builder.SetUpdatesAttributeName("value");
        builder.AddAttribute(15, "onfocusout", EventCallback.Factory.Create<FocusEventArgs>(this, FocusOut));
        builder.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Click));
        builder.CloseElement();

        builder.OpenRegion(17);
        BuildHelpTextAndValidation(builder);
        builder.CloseRegion();

        builder.CloseElement();

        builder.OpenRegion(18);
        BuildTooltip(builder);
        builder.CloseRegion();
    }
}
