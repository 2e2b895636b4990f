// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Checkbox.STCheckbox of the maker's Blazor UI library
// (not held by the project): a labelled checkbox bound to a bool through Value/ValueChanged.
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Blazor.Components.GalbelixComponents.Checkbox;

public class STCheckbox : STFormInputBase<bool>
{
    protected override string getCssClass => $"st-checkbox form-check {CssClass}";
    protected override string getInputCssClass => $"form-check-input {InputCssClass}";
    protected override string getLabelCssClass => $"form-check-label {LabelCssClass}";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", getCssClass);
        builder.AddAttribute(2, "style", getCssStyle);
        builder.AddAttribute(3, "id", wrapperId);

        builder.OpenElement(4, "input");
        builder.AddMultipleAttributes(5, AdditionalAttributes);
        builder.AddAttribute(6, "id", inputId);
        builder.AddAttribute(7, "type", "checkbox");
        builder.AddAttribute(8, "class", getInputCssClass);
        builder.AddAttribute(9, "style", getInputCssStyle);
        builder.AddAttribute(10, "disabled", IsReadonly);
        builder.AddAttribute(11, "checked", currentValue);
        builder.AddAttribute(12, "onchange", EventCallback.Factory.CreateBinder<bool>(this, value => currentValue = value, currentValue));
        builder.SetUpdatesAttributeName("checked");
        builder.CloseElement();

        builder.OpenRegion(13);
        BuildLabel(builder);
        builder.CloseRegion();

        builder.OpenRegion(14);
        BuildHelpTextAndValidation(builder);
        builder.CloseRegion();

        builder.CloseElement();

        builder.OpenRegion(15);
        BuildTooltip(builder);
        builder.CloseRegion();
    }
}
