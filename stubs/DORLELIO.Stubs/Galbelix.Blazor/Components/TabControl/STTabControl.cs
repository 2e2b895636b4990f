// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.TabControl.STTabControl of the maker's Blazor UI library
// (not held by the project): a row of tab headers for the STTabPages in its ChildContent; a click on a header makes
// that page the active one, whose content alone is shown. The first page is active at the start.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Galbelix.Blazor.Components.GalbelixComponents.TabControl;

public class STTabControl : ComponentBase
{
    private readonly List<STTabPage> pages = new();

    [Parameter]
    public RenderFragment ChildContent { get; set; }

    [Parameter]
    public string CssClass { get; set; }

    public STTabPage ActivePage { get; private set; }

    internal void AddPage(STTabPage page)
    {
        pages.Add(page);
        ActivePage ??= page;
        StateHasChanged();
    }

    internal void RemovePage(STTabPage page)
    {
        pages.Remove(page);
        if (ActivePage == page)
            ActivePage = pages.FirstOrDefault();
        StateHasChanged();
    }

    public void ActivatePage(STTabPage page)
    {
        ActivePage = page;
        StateHasChanged();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", $"st-tab-control {CssClass}");

        builder.OpenElement(2, "ul");
        builder.AddAttribute(3, "class", "nav nav-tabs st-tab-headers");
        foreach (var page in pages)
        {
            builder.OpenElement(4, "li");
            builder.SetKey(page);
            builder.AddAttribute(5, "class", page == ActivePage ? "nav-item st-tab-header active" : "nav-item st-tab-header");
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ActivatePage(page)));
            builder.AddContent(7, page.TabHeader);
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "st-tab-content");
        builder.OpenComponent<CascadingValue<STTabControl>>(10);
        builder.AddAttribute(11, "Value", this);
        builder.AddAttribute(12, "IsFixed", true);
        builder.AddAttribute(13, "ChildContent", ChildContent);
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }
}
