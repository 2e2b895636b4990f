// Stand-in for BlazorContextMenu's ContextMenu component (not served by any registry here): a menu,
// hidden until IBlazorContextMenuService.ShowMenu opens it at a point; a click outside it or on one
// of its items closes it again.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace BlazorContextMenu;

/// <summary>
/// Only a ShowMenu call through the service opens this menu, and the menu takes just Id and
/// ChildContent. BlazorContextMenu also opens menus on right-click through its ContextMenuTrigger,
/// and its menu offers parameters such as CssClass and OnAppearing.
/// </summary>
public class ContextMenu : ComponentBase, IDisposable
{
    [Inject]
    private IBlazorContextMenuService MenuService { get; set; }

    [Parameter]
    public string Id { get; set; }

    [Parameter]
    public RenderFragment<MenuRenderingContext> ChildContent { get; set; }

    private readonly MenuRenderingContext renderingContext = new();
    private string registeredId;
    private bool visible;
    private int left;
    private int top;

    private BlazorContextMenuService Service => (BlazorContextMenuService)MenuService;

    protected override void OnParametersSet()
    {
        if (registeredId != Id)
        {
            if (registeredId != null)
            {
                Service.Unregister(this);
            }

            Service.Register(this);
            registeredId = Id;
        }
    }

    internal Task ShowAsync(int x, int y)
    {
        left = x;
        top = y;
        visible = true;
        return InvokeAsync(StateHasChanged);
    }

    internal Task HideAsync()
    {
        visible = false;
        return InvokeAsync(StateHasChanged);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!visible)
        {
            return;
        }

        // A clear layer under the menu catches the clicks outside it.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "blazor-context-menu-overlay");
        builder.AddAttribute(2, "style", "position:fixed;inset:0;z-index:1060;");
        builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HideAsync));
        builder.AddAttribute(4, "oncontextmenu", EventCallback.Factory.Create<MouseEventArgs>(this, HideAsync));
        builder.AddEventPreventDefaultAttribute(5, "oncontextmenu", true);
        builder.CloseElement();

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "id", Id);
        builder.AddAttribute(8, "class", "blazor-context-menu");
        builder.AddAttribute(9, "style", $"position:fixed;left:{left}px;top:{top}px;z-index:1061;");
        builder.OpenElement(10, "ul");
        builder.AddAttribute(11, "class", "blazor-context-menu__list");
        builder.OpenComponent<CascadingValue<ContextMenu>>(12);
        builder.AddAttribute(13, "Value", this);
        builder.AddAttribute(14, "IsFixed", true);
        builder.AddAttribute(15, "ChildContent", ChildContent?.Invoke(renderingContext));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
    }

    public void Dispose()
    {
        if (registeredId != null)
        {
            Service.Unregister(this);
        }
    }
}
