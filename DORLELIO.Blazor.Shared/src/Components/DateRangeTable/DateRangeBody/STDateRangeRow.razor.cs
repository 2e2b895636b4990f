using AntDesign;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeBody;

/// <summary>
/// ST daterange row comonent
/// </summary>
public class STDateRangeRow : ComponentBase, IDisposable
{
    /// <summary>
    /// /// Holds the daterange table date organizer service.
    /// </summary>
    [Inject]
    private IDateRangeTableDateOrganizierService dateRangeTableDateOrganizierService { get; set;} = default!;
    
    /// <summary>
    /// Holds all row definitions with specific content
    /// </summary>
    [Parameter]
    public DateRangeTableRowDefinition Row { get; set; } = default!;

    /// <summary>
    /// Holds the current level in order for multi level
    /// </summary>
    [Parameter]
    public int Level { get; set; } = default!;

    /// <summary>
    /// Caching of row
    /// </summary>
    private DateRangeTableRowDefinition row = default!;

    /// <summary>
    /// Caching of level
    /// </summary>
    private int level;

    /// <summary>
    /// Holds the css class depending off the amount of multi level items
    /// </summary>
    private string levelClass = default!;

    /// <summary>
    /// Holds the current created daterange
    /// </summary>
    private List<DateOnly> dateRange = default!;

    /// <summary>
    /// Holds the information if the row can be Collapsed
    /// </summary>
    private bool canCollapse = default!;

    /// <summary>
    /// Identifier used to subscribe to the date organizer service.
    /// </summary>
    private Guid id = Guid.NewGuid();
    
    /// <summary>
    /// Called after the component has initialized. Subscribes to datechange.
    /// </summary>
    protected override void OnInitialized()
    {
        dateRangeTableDateOrganizierService.AddToEventHandler(id.ToString(), DateRangeChanged);
        // The initial range is read once here; later ranges arrive through DateRangeChanged.
        dateRange = dateRangeTableDateOrganizierService.GetCurrentDateRange();        
    }

    /// <summary>
    /// Decides if data generation is necessary and then generates the neccessary data
    /// </summary>
    protected override void OnParametersSet()
    {
        // Row is compared by reference. Mutating the same definition, such as adding children,
        // does not recompute canCollapse until Row or Level changes.
        bool needToGetData = this.row != Row || this.level != Level;

        row = Row;
        level = Level;

        if(needToGetData)
        {
            GenerateData();        
        }
    }

    /// <summary>
    /// Generates all necessary data of the component.
    /// </summary>
    private void GenerateData()
    {
        // A row counts as collapsible only when it has children and CanNotCollapse is not set. Its
        // children are rendered only in that case.
        canCollapse = Row.RowDefinitions != null && Row.RowDefinitions.Count > 0 && !Row.CanNotCollapse;
        // Only top-level rows get the extra class; all nested levels share the plain row style.
        levelClass = Level == 0 ? "st-daterange-table-body-row-top-level" : "";
    }

    private Task DateRangeChanged(List<DateOnly> args)
    { 
        // Only the list is stored. The cells follow it when this row next renders.
        dateRange = args;
        
        return Task.CompletedTask;
    }
    
    /// <summary>
    /// Handles collapse event.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private async Task IsCollapsedChanged(bool value)
    {
        // The callback is awaited before IsCollapsed changes, so it can prepare the child rows
        // before they are shown. It receives the children and the new state.
        if (Row.OnCollapseFunction != null)
        {
            await Row.OnCollapseFunction.Invoke(Row.RowDefinitions, value);
        }

        // The state is kept on the row definition rather than in this component, so it persists as
        // long as that definition does. The EventCallback re-renders this component afterwards.
        Row.IsCollapsed = value;
    }

    public void Dispose()
    {
        // Removes the subscription made under the same id in OnInitialized.
        dateRangeTableDateOrganizierService.RemoveToEventHandler(id.ToString());
    }

    /// <summary>
    /// Renders the row with its header, one cell per date and, if expanded, its child rows.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "tr");
        builder.AddAttribute(1, "class", "st-daterange-table-body-row " + levelClass);
        builder.AddAttribute(2, "style", "background: " + Row.Background);

        // Cascades the row definition to the header and cells below, so they can read it without
        // explicit parameters.
        builder.OpenComponent<CascadingValue<DateRangeTableRowDefinition>>(3);
        builder.AddAttribute(4, "Value", Row);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(rowBuilder =>
        {
            rowBuilder.OpenComponent<STDateRangeRowHeader>(6);
            rowBuilder.AddAttribute(7, "Level", Level);
            rowBuilder.AddAttribute(8, "CanCollapse", canCollapse);
            rowBuilder.AddAttribute(9, "IsCollapsed", Row.IsCollapsed);
            rowBuilder.AddAttribute(10, "IsCollapsedChanged", EventCallback.Factory.Create<bool>(this, IsCollapsedChanged));
            rowBuilder.AddAttribute(11, "TitleRenderFragment", Row.STDateRangeRowHeader);
            rowBuilder.CloseComponent();

            // One cell per date of the current range, in the order the service supplied them.
            foreach (DateOnly cellDate in dateRange)
            {
                rowBuilder.OpenComponent<STDateRangeRowCell>(12);
                rowBuilder.AddAttribute(13, "Date", cellDate);
                rowBuilder.CloseComponent();
            }
        }));
        builder.CloseComponent();

        builder.CloseElement();

        // Children are emitted as sibling rows after this tr, because table rows cannot nest. Each
        // child is another STDateRangeRow at Level + 1, which recurses into its own children in
        // the same way.
        if (!Row.IsCollapsed && canCollapse)
        {
            foreach (DateRangeTableRowDefinition childRow in Row.RowDefinitions)
            {
                builder.OpenComponent<STDateRangeRow>(14);
                builder.AddAttribute(15, "Level", Level + 1);
                builder.AddAttribute(16, "Row", childRow);
                builder.CloseComponent();
            }
        }
    }
}
