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
        BuildSelect(builder, enumType != typeof(TValue),
            Enum.GetValues(enumType).Cast<object>().Select(member => (member.ToString(), DisplayOf(member))));
    }
}
