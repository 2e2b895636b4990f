// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.TabControl.STTabPage of the maker's Blazor UI library
// (not held by the project): one page of an STTabControl with its header; its content shows while it is active.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Blazor.Components.GalbelixComponents.TabControl;

public class STTabPage : ComponentBase, IDisposable
{
    [CascadingParameter]
    public STTabControl Parent { get; set; }

    [Parameter]
    public RenderFragment TabHeader { get; set; }

    [Parameter]
    public RenderFragment PageContent { get; set; }

    protected override void OnInitialized()
    {
        Parent?.AddPage(this);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Parent == null || Parent.ActivePage == this)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "st-tab-page");
            builder.AddContent(2, PageContent);
            builder.CloseElement();
        }
    }

    public void Dispose()
    {
        Parent?.RemovePage(this);
    }
}
