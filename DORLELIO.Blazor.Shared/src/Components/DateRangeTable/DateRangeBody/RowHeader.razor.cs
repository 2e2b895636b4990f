/*
 * Renders a row's header cell as a clickable th. The cell is indented by level, uses bold or light
 * text depending on whether the row can collapse, and shows an optional chevron before the title
 * fragment. Clicking flips IsCollapsed and reports the new value through IsCollapsedChanged for
 * two-way binding. The derived classes and padding are recomputed only when one of the compared
 * parameters changes. STDateRangeRowHeaderDefaultTemplate renders just a title string.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeBody;
public class STDateRangeRowHeader : ComponentBase
{
    [Parameter]
    public RenderFragment? TitleRenderFragment { get; set; }

    [Parameter]
    public bool IsCollapsed { get; set; }

    [Parameter]
    public bool CanCollapse { get; set; }

    [Parameter]
    public EventCallback<bool> IsCollapsedChanged { get; set; }

    [Parameter]
    public int Level { get; set; }

    private string collapseClass = "";
    private string textClass = "";
    private string paddingStyle = "";
    private RenderFragment? titleRenderFragment;
    private bool isCollapsed;
    private bool canCollapse;
    private int level;

    protected override void OnParametersSet()
    {
        // The title fragment is compared by reference, so a newly created fragment counts as a
        // change even if its content is the same.
        bool shouldGenerateNewData = titleRenderFragment != TitleRenderFragment ||
            canCollapse != CanCollapse ||
            isCollapsed != IsCollapsed ||
            level != Level;

        titleRenderFragment = TitleRenderFragment;
        canCollapse = CanCollapse;
        isCollapsed = IsCollapsed;
        level = Level;

        if (shouldGenerateNewData)
        {
            GenerateData();
        }
    }

    private void GenerateData()
    {
        // The chevron points down while the row is collapsed and up while it is expanded.
        collapseClass = IsCollapsed ? "fa-chevron-down" : "fa-chevron-up";
        textClass = CanCollapse ? "st-daterange-table-body-cell-bold-text" : "st-daterange-table-body-cell-light-text";
        // For example, Level 2 gives "padding-left: calc( 2 * 1rem + 2 * 1rem )", which is 4rem.
        // Level 0 gives no padding.
        paddingStyle = Level != 0 ? $"padding-left: calc( {Level} * 1rem + {Level} * 1rem )" : "";
    }

    private async Task ToggleSubRows()
    {
        // The click handler is attached whether or not CanCollapse is set. The local flip is
        // overwritten by the parent's value at the next OnParametersSet.
        IsCollapsed = !IsCollapsed;

        if (IsCollapsedChanged.HasDelegate)
        {
            await IsCollapsedChanged.InvokeAsync(IsCollapsed)!;
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "th");
        builder.AddAttribute(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleSubRows));
        builder.AddAttribute(2, "class", "st-daterange-table-body-cell " + textClass);
        builder.AddAttribute(3, "style", paddingStyle);
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "st-daterange-table-body-row-title-wrapper");

        if (CanCollapse)
        {
            builder.OpenElement(6, "span");
            builder.AddAttribute(7, "class", "fa-solid " + collapseClass);
            builder.CloseElement();
        }

        builder.AddContent(8, TitleRenderFragment);
        builder.CloseElement();
        builder.CloseElement();
    }
}

/// <summary>
/// Default title content for a row header. It writes Title as plain text.
/// </summary>
public class STDateRangeRowHeaderDefaultTemplate : ComponentBase
{
    [Parameter]
    public string? Title { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddContent(0, Title);
    }
}
