// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Grid.STGridColumn<TItem> of the maker's Blazor UI
// library (not held by the project): one column of an STGrid with its Title and either a Template for the cell or
// the Field whose value the cell shows.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;

namespace Galbelix.Blazor.Components.GalbelixComponents.Grid;

public class STGridColumn<TItem> : ComponentBase, IDisposable
{
    private Expression<Func<TItem, object>> compiledField;
    private Func<TItem, object> fieldGetter;

    [CascadingParameter]
    public STGrid<TItem> Grid { get; set; }

    [Parameter]
    public string Title { get; set; }

    [Parameter]
    public Expression<Func<TItem, object>> Field { get; set; }

    [Parameter]
    public RenderFragment<TItem> Template { get; set; }

    protected override void OnInitialized()
    {
        Grid?.AddColumn(this);
    }

    internal object GetValue(TItem item)
    {
        if (Field == null || item == null)
            return null;

        if (compiledField != Field)
        {
            compiledField = Field;
            fieldGetter = Field.Compile();
        }
        return fieldGetter(item);
    }

    public void Dispose()
    {
        Grid?.RemoveColumn(this);
    }
}
