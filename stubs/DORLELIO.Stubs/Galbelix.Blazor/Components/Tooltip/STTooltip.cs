// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Tooltip.STTooltip of the maker's Blazor UI library
// (not held by the project): the content of a tooltip for the element with id TargetId, rendered as a plain
// role="tooltip" element that names its target, placement, trigger and theme. When the caller controls Visible, a
// hidden tooltip carries the hidden attribute; Show/Hide change Visible, raise VisibleChanged and, on hiding, OnHide.
using Galbelix.Blazor.Enums;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Blazor.Components.GalbelixComponents.Tooltip;

public class STTooltip : ComponentBase
{
    private bool? shownVisible;

    [Parameter]
    public string TargetId { get; set; }

    [Parameter]
    public RenderFragment<STTooltip> TooltipContent { get; set; }

    [Parameter]
    public TooltipPlacement Placement { get; set; } = TooltipPlacement.Top;

    [Parameter]
    public TooltipTrigger Trigger { get; set; } = TooltipTrigger.Hover;

    [Parameter]
    public string Theme { get; set; }

    [Parameter]
    public bool Interactive { get; set; }

    [Parameter]
    public bool ShowArrow { get; set; } = true;

    /// <summary>Milliseconds to wait before showing.</summary>
    [Parameter]
    public int? ShowDelay { get; set; }

    /// <summary>Null while the tooltip follows its trigger alone.</summary>
    [Parameter]
    public bool? Visible { get; set; }

    [Parameter]
    public EventCallback<bool> VisibleChanged { get; set; }

    [Parameter]
    public EventCallback OnHide { get; set; }

    protected override async Task OnParametersSetAsync()
    {
        // A tooltip the caller turns from visible to hidden has been hidden.
        if (shownVisible == true && Visible == false)
            await OnHide.InvokeAsync();
        shownVisible = Visible;
    }

    public Task Show() => SetVisibleAsync(true);

    public Task Hide() => SetVisibleAsync(false);

    private async Task SetVisibleAsync(bool visible)
    {
        if (Visible == visible)
            return;

        Visible = visible;
        shownVisible = visible;
        await VisibleChanged.InvokeAsync(visible);
        if (!visible)
            await OnHide.InvokeAsync();
        StateHasChanged();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", $"st-tooltip {(string.IsNullOrEmpty(Theme) ? "" : "st-tooltip-" + Theme)} {(ShowArrow ? "st-tooltip-arrow" : "")}");
        builder.AddAttribute(2, "role", "tooltip");
        builder.AddAttribute(3, "data-target", TargetId);
        builder.AddAttribute(4, "data-placement", Placement.ToString().ToLowerInvariant());
        builder.AddAttribute(5, "data-trigger", Trigger.ToString().ToLowerInvariant());
        builder.AddAttribute(6, "data-interactive", Interactive);
        builder.AddAttribute(7, "data-delay", ShowDelay);
        builder.AddAttribute(8, "hidden", Visible == false);
        if (TooltipContent != null)
            builder.AddContent(9, TooltipContent(this));
        builder.CloseElement();
    }
}
