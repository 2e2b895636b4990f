/*
 * Renders a group header row, followed by one STDateRangeRow for each row definition in the group.
 * The header has a title cell, with an optional clickable action icon, and a second cell spanning
 * as many columns as there are dates in the current range. The column count comes from a handler
 * registered with the date service under a per-instance id. That handler is seeded from the
 * current range during initialization and removed in Dispose.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeBody;
public class STDateRangeRowGroup : ComponentBase, IDisposable
{
    [Inject]
    private IDateRangeTableDateOrganizierService? dateRangeTableDateOrganizierService { get; set; }

    [Parameter]
    public DateRangeTableRowGroupDefinition? RowGroup { get; set; }

    /// <summary>
    /// The key for this instance's date range handler. Its string form is used both to register and
    /// to remove the handler.
    /// </summary>
    private Guid id = Guid.NewGuid();

    private int columnSpan = 0;
    private bool hasAction;
    private DateRangeTableRowGroupDefinition? rowGroup;

    protected override void OnInitialized()
    {
        // The handler is registered under the id string so Dispose can remove it with the same
        // key.
        dateRangeTableDateOrganizierService!.AddToEventHandler(id.ToString(), DateRangeChanged);
        
        // Called directly so columnSpan is set before the first render.
        DateRangeChanged(dateRangeTableDateOrganizierService!.GetCurrentDateRange());
    }

    protected override void OnParametersSet()
    {
        // The group definition is compared by reference, so hasAction is recomputed only when a
        // different instance is passed.
        var shouldGenerateNewData = rowGroup != RowGroup;

        rowGroup = RowGroup!;

        if (shouldGenerateNewData)
        {
            GenerateData();
        }
    }

    private void GenerateData()
    {
        hasAction = RowGroup!.Action != null;
    }

    private void InvokeGroupAction()
    {
        // The group action is called with null and false as its two arguments.
        RowGroup!.Action!(null, false);
    }

    private Task DateRangeChanged(List<DateOnly> args)
    {
        // One column per date in the range. An empty list gives a colspan of 0.
        columnSpan = args.Count;

        return Task.CompletedTask;
    }

    public void Dispose()
    {
        dateRangeTableDateOrganizierService!.RemoveToEventHandler(id.ToString());
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "tr");
        builder.AddAttribute(1, "class", "st-daterange-table-body-row");
        builder.AddAttribute(2, "style", "background: " + RowGroup!.Background);

        builder.OpenElement(3, "td");
        builder.AddAttribute(4, "class", "st-daterange-table-body-cell");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "st-daterange-table-body-row-title-action-wrapper");
        builder.OpenElement(7, "span");
        builder.AddContent(8, RowGroup.Title);
        builder.CloseElement();

        if (hasAction)
        {
            builder.OpenElement(9, "span");
            builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, InvokeGroupAction));
            builder.AddAttribute(11, "class", "st-daterange-table-body-row-action fa " + RowGroup.ActionIcon);
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(12, "td");
        // The second cell spans every date column and holds the group's optional child content.
        builder.AddAttribute(13, "colspan", columnSpan);
        if (RowGroup.ChildComponent != null)
        {
            builder.AddContent(14, RowGroup.ChildComponent);
        }
        builder.CloseElement();

        builder.CloseElement();

        // Rows are rendered after the header tr closes. Each one reuses sequence 15 and has no
        // key, so rows are matched to components by position.
        foreach (var rowDefinition in RowGroup.RowDefinitions)
        {
            builder.OpenComponent<STDateRangeRow>(15);
            builder.AddAttribute(16, "Row", rowDefinition);
            builder.CloseComponent();
        }
    }
}
