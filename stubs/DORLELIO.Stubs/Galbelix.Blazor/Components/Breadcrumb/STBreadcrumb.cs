// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Breadcrumb.STBreadcrumb of the maker's Blazor UI
// library (not held by the project): the list that holds STBreadcrumbItems.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Blazor.Components.GalbelixComponents.Breadcrumb;

public class STBreadcrumb : ComponentBase
{
    [Parameter]
    public RenderFragment ChildContent { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "nav");
        builder.AddAttribute(1, "aria-label", "breadcrumb");
        builder.OpenElement(2, "ol");
        builder.AddAttribute(3, "class", "breadcrumb st-breadcrumb");
        builder.AddContent(4, ChildContent);
        builder.CloseElement();
        builder.CloseElement();
    }
}
