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
        var items = Items;
        var selected = FormatValue(currentValue);

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", getCssClass);
        builder.AddAttribute(2, "style", getCssStyle);
        builder.AddAttribute(3, "id", wrapperId);

        builder.OpenRegion(4);
        BuildLabel(builder);
        builder.CloseRegion();

        builder.OpenElement(5, "select");
        builder.AddMultipleAttributes(6, AdditionalAttributes);
        builder.AddAttribute(7, "id", inputId);
        builder.AddAttribute(8, "class", getInputCssClass);
        builder.AddAttribute(9, "style", getInputCssStyle);
        builder.AddAttribute(10, "disabled", IsReadonly);
        builder.AddAttribute(11, "value", selected);
        builder.AddAttribute(12, "onchange", EventCallback.Factory.CreateBinder<string>(this, SetCurrentValueFromString, selected));
        builder.SetUpdatesAttributeName("value");

        if (CanBeEmpty)
        {
            builder.OpenElement(13, "option");
            builder.AddAttribute(14, "value", "");
            builder.CloseElement();
        }

        for (var i = 0; i < items.Count; i++)
        {
            builder.OpenElement(15, "option");
            builder.AddAttribute(16, "value", i.ToString());
            builder.AddAttribute(17, "selected", i.ToString() == selected);
            builder.AddContent(18, DisplayOf(items[i]));
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenRegion(19);
        BuildHelpTextAndValidation(builder);
        builder.CloseRegion();

        builder.CloseElement();

        builder.OpenRegion(20);
        BuildTooltip(builder);
        builder.CloseRegion();
    }
}
