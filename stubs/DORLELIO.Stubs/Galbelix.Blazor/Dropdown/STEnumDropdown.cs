// Stand-in for Galbelix.Components.Dropdown.STEnumDropdown<TValue> of the maker's Blazor UI library (not held by the
// project): a labelled <select> over the members of an enum (or nullable enum), each shown by its [Description] or
// name, bound through Value/ValueChanged.
using System.ComponentModel;
using System.Reflection;
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Components.Dropdown;

public class STEnumDropdown<TValue> : STFormInputBase<TValue>
{
    private static readonly Type enumType = Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue);

    protected override string getCssClass => $"st-dropdown st-enum-dropdown {CssClass}";
    protected override string getInputCssClass => $"form-select {InputCssClass}";

    private static string DisplayOf(object member)
    {
        var field = enumType.GetField(member.ToString()!);
        return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? member.ToString();
    }

    protected override bool TryParseValue(string text, out TValue value)
    {
        if (string.IsNullOrEmpty(text))
        {
            value = default;
            return enumType != typeof(TValue);
        }
        if (Enum.TryParse(enumType, text, out var member))
        {
            value = (TValue)member;
            return true;
        }
        value = default;
        return false;
    }

    protected override string FormatValue(TValue value) => value?.ToString() ?? "";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        var selected = FormatValue(currentValue);

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", getCssClass);
        builder.AddAttribute(2, "style", getCssStyle);
        builder.AddAttribute(3, "id", wrapperId);

        builder.OpenRegion(4);
        BuildLabel(builder);
        builder.CloseRegion();

        builder.OpenElement(5, "select");
        builder.AddMultipleAttributes(6, AdditionalAttributes);
        builder.AddAttribute(7, "id", inputId);
        builder.AddAttribute(8, "class", getInputCssClass);
        builder.AddAttribute(9, "style", getInputCssStyle);
        builder.AddAttribute(10, "disabled", IsReadonly);
        builder.AddAttribute(11, "value", selected);
        builder.AddAttribute(12, "onchange", EventCallback.Factory.CreateBinder<string>(this, SetCurrentValueFromString, selected));
        builder.SetUpdatesAttributeName("value");

        if (enumType != typeof(TValue))
        {
            builder.OpenElement(13, "option");
            builder.AddAttribute(14, "value", "");
            builder.CloseElement();
        }

        foreach (var member in Enum.GetValues(enumType))
        {
            builder.OpenElement(15, "option");
            builder.AddAttribute(16, "value", member.ToString());
            builder.AddAttribute(17, "selected", member.ToString() == selected);
            builder.AddContent(18, DisplayOf(member));
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenRegion(19);
        BuildHelpTextAndValidation(builder);
        builder.CloseRegion();

        builder.CloseElement();

        builder.OpenRegion(20);
        BuildTooltip(builder);
        builder.CloseRegion();
    }
}
