// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Grid.STGrid<TItem> of the maker's Blazor UI library
// (not held by the project): a plain table of Data with the STGridColumns declared in GridColumns. A sortable grid
// sorts by a column's Field when its header is clicked (again: descending). Without Data it shows NoDataTemplate,
// with empty Data NoRecordsTemplate (or a fixed text).
using Galbelix.Blazor.Resources;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Galbelix.Blazor.Components.GalbelixComponents.Grid;

public class STGrid<TItem> : ComponentBase
{
    private readonly List<STGridColumn<TItem>> columns = new();
    private STGridColumn<TItem> sortColumn;
    private bool sortDescending;

    [Parameter]
    public IEnumerable<TItem> Data { get; set; }

    [Parameter]
    public bool Sortable { get; set; }

    [Parameter]
    public RenderFragment GridColumns { get; set; }

    [Parameter]
    public RenderFragment NoDataTemplate { get; set; }

    [Parameter]
    public RenderFragment NoRecordsTemplate { get; set; }

    [Parameter]
    public string CssClass { get; set; }

    internal void AddColumn(STGridColumn<TItem> column)
    {
        columns.Add(column);
        StateHasChanged();
    }

    internal void RemoveColumn(STGridColumn<TItem> column)
    {
        columns.Remove(column);
        StateHasChanged();
    }

    private void SortBy(STGridColumn<TItem> column)
    {
        if (!Sortable || column.Field == null)
            return;

        sortDescending = sortColumn == column && !sortDescending;
        sortColumn = column;
    }

    private IEnumerable<TItem> GetRows()
    {
        if (sortColumn?.Field == null)
            return Data;

        return sortDescending
            ? Data.OrderByDescending(x => sortColumn.GetValue(x))
            : Data.OrderBy(x => sortColumn.GetValue(x));
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The columns register themselves with the grid while GridColumns renders.
        builder.OpenComponent<CascadingValue<STGrid<TItem>>>(0);
        builder.AddAttribute(1, "Value", this);
        builder.AddAttribute(2, "IsFixed", true);
        builder.AddAttribute(3, "ChildContent", GridColumns);
        builder.CloseComponent();

        builder.OpenElement(4, "table");
        builder.AddAttribute(5, "class", $"table st-grid {CssClass}");

        builder.OpenElement(6, "thead");
        builder.OpenElement(7, "tr");
        foreach (var column in columns)
        {
            builder.OpenElement(8, "th");
            builder.SetKey(column);
            builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SortBy(column)));
            builder.AddContent(10, column.Title);
            if (column == sortColumn)
                builder.AddContent(11, sortDescending ? " ▼" : " ▲");
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(12, "tbody");
        if (Data == null || !Data.Any())
        {
            builder.OpenElement(13, "tr");
            builder.OpenElement(14, "td");
            builder.AddAttribute(15, "colspan", Math.Max(columns.Count, 1));
            var emptyTemplate = Data == null ? NoDataTemplate : NoRecordsTemplate;
            if (emptyTemplate != null)
                builder.AddContent(16, emptyTemplate);
            else
                builder.AddContent(17, STTexts.NoRecords);
            builder.CloseElement();
            builder.CloseElement();
        }
        else
        {
            foreach (var item in GetRows())
            {
                builder.OpenElement(18, "tr");
                foreach (var column in columns)
                {
                    builder.OpenElement(19, "td");
                    if (column.Template != null)
                        builder.AddContent(20, column.Template(item));
                    else
                        builder.AddContent(21, column.GetValue(item)?.ToString());
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
        }
        builder.CloseElement();

        builder.CloseElement();
    }
}
