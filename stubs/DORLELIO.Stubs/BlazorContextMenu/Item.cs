// Stand-in for BlazorContextMenu's Item component (not served by any registry here): one entry of a
// ContextMenu. A click runs OnClick and closes the menu; an entry without OnClick opens its SubMenu,
// which also opens while the pointer is over the entry.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace BlazorContextMenu;

public class Item : ComponentBase
{
    [CascadingParameter]
    private ContextMenu Menu { get; set; }

    [Parameter]
    public EventCallback<ItemClickEventArgs> OnClick { get; set; }

    [Parameter]
    public RenderFragment ChildContent { get; set; }

    internal bool SubMenuOpen { get; private set; }

    private async Task OnItemClick(MouseEventArgs args)
    {
        if (!OnClick.HasDelegate)
        {
            SubMenuOpen = !SubMenuOpen;
            return;
        }

        await OnClick.InvokeAsync(new ItemClickEventArgs());
        if (Menu != null)
        {
            await Menu.HideAsync();
        }
    }

    private void SetSubMenuOpen(bool open)
    {
        SubMenuOpen = open;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "li");
        builder.AddAttribute(1, "class", "blazor-context-menu__item");
        builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnItemClick));
        builder.AddEventStopPropagationAttribute(3, "onclick", true);
        builder.AddAttribute(4, "onmouseenter", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetSubMenuOpen(true)));
        builder.AddAttribute(5, "onmouseleave", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetSubMenuOpen(false)));
        builder.OpenComponent<CascadingValue<Item>>(6);
        builder.AddAttribute(7, "Value", this);
        builder.AddAttribute(8, "IsFixed", true);
        builder.AddAttribute(9, "ChildContent", ChildContent);
        builder.CloseComponent();
        builder.CloseElement();
    }
}
