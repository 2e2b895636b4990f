// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Dropdown.STSplitButtonDropdown of the maker's Blazor UI
// library (not held by the project): a main button raising OnButtonClick beside a toggle button that opens and
// closes a menu holding DropdownContent; a click in the open menu closes it.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Galbelix.Blazor.Components.GalbelixComponents.Dropdown;

public class STSplitButtonDropdown : ComponentBase
{
    private bool isOpen;

    [Parameter]
    public string Id { get; set; }

    [Parameter]
    public string CssClass { get; set; }

    [Parameter]
    public string ButtonCssClass { get; set; }

    [Parameter]
    public string ToggleButtonCssClass { get; set; }

    [Parameter]
    public bool IsReadonly { get; set; }

    [Parameter]
    public EventCallback<MouseEventArgs> OnButtonClick { get; set; }

    [Parameter]
    public RenderFragment ButtonContent { get; set; }

    [Parameter]
    public RenderFragment DropdownContent { get; set; }

    private async Task ButtonClickAsync(MouseEventArgs args)
    {
        if (IsReadonly)
            return;

        isOpen = false;
        await OnButtonClick.InvokeAsync(args);
    }

    private void Toggle()
    {
        if (!IsReadonly)
            isOpen = !isOpen;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", Id);
        builder.AddAttribute(2, "class", $"btn-group st-split-button-dropdown {CssClass}");

        builder.OpenElement(3, "button");
        builder.AddAttribute(4, "type", "button");
        builder.AddAttribute(5, "class", $"btn st-button {ButtonCssClass}");
        builder.AddAttribute(6, "disabled", IsReadonly);
        builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ButtonClickAsync));
        builder.AddContent(8, ButtonContent);
        builder.CloseElement();

        builder.OpenElement(9, "button");
        builder.AddAttribute(10, "type", "button");
        builder.AddAttribute(11, "class", $"btn st-button dropdown-toggle dropdown-toggle-split {ToggleButtonCssClass}");
        builder.AddAttribute(12, "disabled", IsReadonly);
        builder.AddAttribute(13, "aria-expanded", isOpen ? "true" : "false");
        builder.AddAttribute(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Toggle));
        builder.CloseElement();

        if (isOpen)
        {
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "dropdown-menu show");
            builder.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => isOpen = false));
            builder.AddContent(18, DropdownContent);
            builder.CloseElement();
        }

        builder.CloseElement();
    }
}
