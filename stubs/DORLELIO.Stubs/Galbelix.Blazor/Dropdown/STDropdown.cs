// Stand-in for Galbelix.Components.Dropdown.STDropdown<TItem, TValue> of the maker's Blazor UI library (not held by
// the project): a labelled <select> over DataSource that shows each item by DisplayExpression and binds the item's
// ValuePropertyExpression value through Value/ValueChanged; a pick also raises OnChange. Where the value may be
// empty, an empty first option stands for no value.
using System.Linq.Expressions;
using Galbelix.Blazor.Components.GalbelixComponents.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Galbelix.Components.Dropdown;

public class STDropdown<TItem, TValue> : STFormInputBase<TValue>
{
    private Expression<Func<TItem, TValue>> compiledValueExpression;
    private Func<TItem, TValue> valueGetter;
    private Expression<Func<TItem, string>> compiledDisplayExpression;
    private Func<TItem, string> displayGetter;

    [Parameter]
    public IEnumerable<TItem> DataSource { get; set; }

    [Parameter]
    public Expression<Func<TItem, TValue>> ValuePropertyExpression { get; set; }

    [Parameter]
    public Expression<Func<TItem, string>> DisplayExpression { get; set; }

    protected override string getCssClass => $"st-dropdown {CssClass}";
    protected override string getInputCssClass => $"form-select {InputCssClass}";

    private bool CanBeEmpty => default(TValue) == null;

    protected override void OnParametersSet()
    {
        if (compiledValueExpression != ValuePropertyExpression)
        {
            compiledValueExpression = ValuePropertyExpression;
            valueGetter = ValuePropertyExpression?.Compile();
        }
        if (compiledDisplayExpression != DisplayExpression)
        {
            compiledDisplayExpression = DisplayExpression;
            displayGetter = DisplayExpression?.Compile();
        }
    }

    private List<TItem> Items => DataSource?.ToList() ?? new List<TItem>();

    private TValue ValueOf(TItem item) => valueGetter != null ? valueGetter(item) : (item is TValue value ? value : default);

    private string DisplayOf(TItem item) => displayGetter != null ? displayGetter(item) : item?.ToString();

    /// <summary>The options are keyed by their position in DataSource.</summary>
    protected override bool TryParseValue(string text, out TValue value)
    {
        var items = Items;
        if (int.TryParse(text, out var index) && index >= 0 && index < items.Count)
        {
            value = ValueOf(items[index]);
            return true;
        }
        value = default;
        return CanBeEmpty && string.IsNullOrEmpty(text);
    }

    protected override string FormatValue(TValue value)
    {
        var index = Items.FindIndex(x => EqualityComparer<TValue>.Default.Equals(ValueOf(x), value));
        return index < 0 ? "" : index.ToString();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        BuildSelect(builder, CanBeEmpty, Items.Select((item, i) => (i.ToString(), DisplayOf(item))));
    }
}
