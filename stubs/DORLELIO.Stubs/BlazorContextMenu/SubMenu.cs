// Stand-in for BlazorContextMenu's SubMenu component (not served by any registry here): the nested
// items of an Item, shown while that Item has its sub menu open.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BlazorContextMenu;

public class SubMenu : ComponentBase
{
    [CascadingParameter]
    private Item ParentItem { get; set; }

    [Parameter]
    public RenderFragment ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (ParentItem != null && !ParentItem.SubMenuOpen)
        {
            return;
        }

        builder.OpenElement(0, "ul");
        builder.AddAttribute(1, "class", "blazor-context-menu__submenu");
        builder.AddContent(2, ChildContent);
        builder.CloseElement();
    }
}
