// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Breadcrumb.STBreadcrumbItem of the maker's Blazor UI
// library (not held by the project): one step of a breadcrumb; the active one marks the current page.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Blazor.Components.GalbelixComponents.Breadcrumb;

public class STBreadcrumbItem : ComponentBase
{
    [Parameter]
    public bool IsActive { get; set; }

    [Parameter]
    public RenderFragment ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "li");
        builder.AddAttribute(1, "class", IsActive ? "breadcrumb-item active" : "breadcrumb-item");
        if (IsActive)
            builder.AddAttribute(2, "aria-current", "page");
        builder.AddContent(3, ChildContent);
        builder.CloseElement();
    }
}
