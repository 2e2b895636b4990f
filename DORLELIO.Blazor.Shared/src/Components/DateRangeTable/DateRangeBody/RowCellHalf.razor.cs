/*
 * Renders one half of a date cell as an empty div. Its classes reflect selection and an optional
 * divider border, and its inline background comes from the parent. Parameter values are cached and
 * compared in OnParametersSet, and the CSS classes are recomputed only when one of the compared
 * values changes; ToolTipText and ValueOverride are not compared. Mouse enter and out track
 * hovering locally, show a tooltip while the half is hovered, and pass ValueOverride to the parent
 * only when it is not blank.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Enums;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeBody;
public class STDateRangeRowCellHalf : ComponentBase
{
    [Parameter]
    public DateOnly Date { get; set; }

    [Parameter]
    public bool IsSelected { get; set; }

    [Parameter]
    public string? Background { get; set; }

    [Parameter]
    public bool AreaIsNodeOrigin { get; set; }

    [Parameter]
    public string? ToolTipText { get; set; }

    [Parameter]
    public string? ValueOverride { get; set; }

    [Parameter]
    public EventCallback<string> OnMouseEnter { get; set; }

    [Parameter]
    public EventCallback OnMouseOut { get; set; }

    [Parameter]
    public Side Side { get; set; }

    [Parameter]
    public bool RenderBorder { get; set; }

    private bool isMouseOver;    
    /// <summary>
    /// Unique per instance. It is written as the div's id so the tooltip can target this half.
    /// </summary>
    private Guid id = Guid.NewGuid();
    private string isSelectedClass = "";
    private string borderClass = "";

    private DateOnly date;
    private bool isSelected;
    private string? background;
    private bool areaIsNodeOrigin;
    private bool shouldRender;
    private Side side;
    private bool renderBorder;

    protected override void OnParametersSet()
    {
        // Six parameters are compared. A change in tooltip text or override value alone does not
        // recompute the classes.
        shouldRender = date != Date ||
            isSelected != IsSelected ||
            background != Background ||
            areaIsNodeOrigin != AreaIsNodeOrigin ||
            side != Side ||
            renderBorder != RenderBorder;

        date = Date;
        isSelected = IsSelected;
        background = Background;
        areaIsNodeOrigin = AreaIsNodeOrigin;
        side = Side;
        renderBorder = RenderBorder;

        if (shouldRender)
        {
            GenerateData();
        }
    }

    private async Task MouseEnter()
    {
        shouldRender = true;
        isMouseOver = true;

        // A blank override is not sent, so hovering a half without one leaves the parent's value
        // showing.
        if(OnMouseEnter.HasDelegate && !string.IsNullOrWhiteSpace(this.ValueOverride))
        {
            await OnMouseEnter.InvokeAsync(ValueOverride);
        }
    }

    private async Task MouseOut()
    {
        shouldRender = true;
        isMouseOver = false;

        // The parent is told only when this half had an override to clear, matching the condition
        // in MouseEnter.
        if (OnMouseOut.HasDelegate && !string.IsNullOrWhiteSpace(this.ValueOverride))
        {
            await OnMouseOut.InvokeAsync();
        }
    }

    private void GenerateData()
    {
        // The node-origin selected class takes priority over the plain selected class when both
        // flags are set.
        if(AreaIsNodeOrigin && IsSelected)
        {
            isSelectedClass = "st-daterange-table-body-cell-half-area-node-origin-selected";
        }
        else if(IsSelected)
        {
            isSelectedClass = "st-daterange-table-body-cell-half-selected";
        }
        else
        {
            isSelectedClass = "";
        }

        if (RenderBorder)
        {
            // The left half draws its border on the right and the right half draws it on the left,
            // so the line falls between them. Any other Side value keeps the previous class.
            borderClass = Side switch
            {
                Side.Left => "st-daterange-table-body-cell-half-border-right",
                Side.Right => "st-daterange-table-body-cell-half-border-left",
                _ => borderClass
            };
        }
        else
        {
            borderClass = "";
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", id.ToString());
        builder.AddAttribute(2, "onmouseenter", EventCallback.Factory.Create<MouseEventArgs>(this, MouseEnter));
        builder.AddAttribute(3, "onmouseout", EventCallback.Factory.Create<MouseEventArgs>(this, MouseOut));
        builder.AddAttribute(4, "class", "st-daterange-table-body-cell-half " + isSelectedClass + " " + borderClass);
        // Background is written as given. A null value yields "background:".
        builder.AddAttribute(5, "style", "background:" + Background);
        builder.CloseElement();

        // The tooltip is rendered as a sibling after the div, only while the half is hovered and
        // has text, and is tied to the div through the shared id.
        if (!string.IsNullOrEmpty(ToolTipText) && isMouseOver)
        {
            builder.OpenComponent<STTooltip>(6);
            builder.AddAttribute(7, "TargetId", id.ToString());
            builder.AddAttribute(8, "Trigger", TooltipTrigger.Hover);
            builder.AddAttribute(9, "ShowDelay", (int?)500);
            builder.AddAttribute(10, "TooltipContent", (RenderFragment<STTooltip>)(context => contentBuilder =>
            {
                contentBuilder.AddContent(0, ToolTipText);
            }));
            builder.CloseComponent();
        }
    }
}
