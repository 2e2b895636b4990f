// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Popup.STPopupTemplate of the maker's Blazor UI library
// (not held by the project): the frame of a modal with a header, content and footer part.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Blazor.Components.GalbelixComponents.Popup;

public class STPopupTemplate : ComponentBase
{
    [Parameter]
    public RenderFragment STPopupHeader { get; set; }

    [Parameter]
    public RenderFragment STPopupContent { get; set; }

    [Parameter]
    public RenderFragment STPopupFooter { get; set; }

    [Parameter]
    public string CssClass { get; set; }

    [Parameter]
    public string HeaderCssClass { get; set; }

    [Parameter]
    public string ContentCssClass { get; set; }

    [Parameter]
    public string FooterCssClass { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", $"st-popup {CssClass}");

        if (STPopupHeader != null)
        {
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", $"st-popup-header {HeaderCssClass}");
            builder.AddContent(4, STPopupHeader);
            builder.CloseElement();
        }

        if (STPopupContent != null)
        {
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", $"st-popup-content {ContentCssClass}");
            builder.AddContent(7, STPopupContent);
            builder.CloseElement();
        }

        if (STPopupFooter != null)
        {
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", $"st-popup-footer {FooterCssClass}");
            builder.AddContent(10, STPopupFooter);
            builder.CloseElement();
        }

        builder.CloseElement();
    }
}
