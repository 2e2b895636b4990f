// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Indicator.STLoadingIndicator of the maker's Blazor UI
// library (not held by the project): a busy sign with its text (a fixed one when none is given).
using Galbelix.Blazor.Resources;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Blazor.Components.GalbelixComponents.Indicator;

public class STLoadingIndicator : ComponentBase
{
    [Parameter]
    public string Text { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "st-loading-indicator");
        builder.AddAttribute(2, "role", "status");
        builder.OpenElement(3, "span");
        builder.AddAttribute(4, "class", "spinner-border");
        builder.CloseElement();
        builder.OpenElement(5, "span");
        builder.AddAttribute(6, "class", "st-loading-indicator-text");
        builder.AddContent(7, Text ?? STTexts.Loading);
        builder.CloseElement();
        builder.CloseElement();
    }
}
