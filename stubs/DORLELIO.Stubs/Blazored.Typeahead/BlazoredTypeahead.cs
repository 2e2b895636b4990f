// Stand-in for Blazored.Typeahead's BlazoredTypeahead component (not served by any registry here):
// a text input that, after the debounce and from the minimum length on, asks SearchMethod for
// matches, lists them with ResultTemplate (NotFoundTemplate when there are none, FooterTemplate
// below) and on a click selects one; the selection shows through SelectedTemplate with a clear
// button, and a click on it starts a new search.
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Blazored.Typeahead;

/// <summary>
/// There is no keyboard navigation of the results (arrow keys, Enter, Escape) and no Placeholder
/// parameter; Blazored.Typeahead has both.
/// </summary>
public class BlazoredTypeahead<TItem, TValue> : ComponentBase, IDisposable
{
    [CascadingParameter]
    private EditContext CascadedEditContext { get; set; }

    [Parameter]
    public TValue Value { get; set; }

    [Parameter]
    public EventCallback<TValue> ValueChanged { get; set; }

    [Parameter]
    public Expression<Func<TValue>> ValueExpression { get; set; }

    [Parameter]
    public Func<string, Task<IEnumerable<TItem>>> SearchMethod { get; set; }

    [Parameter]
    public RenderFragment<TItem> ResultTemplate { get; set; }

    [Parameter]
    public RenderFragment<TValue> SelectedTemplate { get; set; }

    [Parameter]
    public RenderFragment<string> NotFoundTemplate { get; set; }

    [Parameter]
    public RenderFragment FooterTemplate { get; set; }

    /// <summary>Milliseconds to wait after the last keystroke before searching.</summary>
    [Parameter]
    public int Debounce { get; set; } = 300;

    [Parameter]
    public int MinimumLength { get; set; } = 1;

    [Parameter]
    public bool Disabled { get; set; }

    [Parameter]
    public bool DisableClear { get; set; }

    private string searchText = "";
    private bool isSearching;
    private bool editing;
    private IList<TItem> results;
    private CancellationTokenSource debounceCancellation;

    private bool HasValue => Value != null;

    private async Task OnInput(ChangeEventArgs args)
    {
        searchText = args.Value?.ToString() ?? "";

        debounceCancellation?.Cancel();
        debounceCancellation = new CancellationTokenSource();
        var token = debounceCancellation.Token;

        if (searchText.Length < MinimumLength)
        {
            results = null;
            isSearching = false;
            return;
        }

        try
        {
            await Task.Delay(Debounce, token);
        }
        catch (TaskCanceledException)
        {
            return;
        }

        isSearching = true;
        StateHasChanged();
        var found = await SearchMethod(searchText);
        if (token.IsCancellationRequested)
        {
            return;
        }

        // Every match is listed, while Blazored.Typeahead shows at most MaximumSuggestions of them
        // (ten unless set); this stub has no such parameter.
        results = found?.ToList() ?? new List<TItem>();
        isSearching = false;
    }

    private async Task SelectResult(TItem item)
    {
        // There is no ConvertMethod parameter, so an item that is not itself a TValue selects the
        // default value (null for reference types). Blazored.Typeahead converts such an item
        // through ConvertMethod.
        var value = item is TValue typed ? typed : default;
        ResetSearch();
        await SetValue(value);
    }

    private async Task Clear()
    {
        ResetSearch();
        await SetValue(default);
    }

    private void StartEditing()
    {
        if (!Disabled)
        {
            editing = true;
        }
    }

    private async Task SetValue(TValue value)
    {
        Value = value;
        await ValueChanged.InvokeAsync(value);
        if (CascadedEditContext != null && ValueExpression != null)
        {
            CascadedEditContext.NotifyFieldChanged(FieldIdentifier.Create(ValueExpression));
        }
    }

    private void ResetSearch()
    {
        debounceCancellation?.Cancel();
        searchText = "";
        results = null;
        isSearching = false;
        editing = false;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "blazored-typeahead" + (Disabled ? " blazored-typeahead--disabled" : ""));

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "blazored-typeahead__controls");
        if (HasValue && !editing)
        {
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "blazored-typeahead__input-mask");
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, StartEditing));
            if (SelectedTemplate != null)
            {
                builder.AddContent(7, SelectedTemplate(Value));
            }
            else
            {
                builder.AddContent(8, Value?.ToString());
            }
            builder.CloseElement();

            if (!DisableClear && !Disabled)
            {
                builder.OpenElement(9, "button");
                builder.AddAttribute(10, "type", "button");
                builder.AddAttribute(11, "class", "blazored-typeahead__clear");
                builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Clear));
                builder.AddContent(13, "×");
                builder.CloseElement();
            }
        }
        else
        {
            builder.OpenElement(14, "input");
            builder.AddAttribute(15, "type", "text");
            builder.AddAttribute(16, "class", "blazored-typeahead__input");
            builder.AddAttribute(17, "autocomplete", "off");
            builder.AddAttribute(18, "disabled", Disabled);
            builder.AddAttribute(19, "value", searchText);
            builder.AddAttribute(20, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, OnInput));
            builder.CloseElement();
        }
        builder.CloseElement();

        if (isSearching)
        {
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "blazored-typeahead__results blazored-typeahead__searching");
            builder.CloseElement();
        }
        else if (results != null)
        {
            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "blazored-typeahead__results");
            if (results.Count == 0)
            {
                builder.OpenElement(25, "div");
                builder.AddAttribute(26, "class", "blazored-typeahead__notfound");
                if (NotFoundTemplate != null)
                {
                    builder.AddContent(27, NotFoundTemplate(searchText));
                }
                builder.CloseElement();
            }

            foreach (var item in results)
            {
                builder.OpenElement(28, "div");
                builder.AddAttribute(29, "class", "blazored-typeahead__result");
                builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SelectResult(item)));
                if (ResultTemplate != null)
                {
                    builder.AddContent(31, ResultTemplate(item));
                }
                else
                {
                    builder.AddContent(32, item?.ToString());
                }
                builder.CloseElement();
            }

            if (FooterTemplate != null)
            {
                builder.OpenElement(33, "div");
                builder.AddAttribute(34, "class", "blazored-typeahead__footer");
                builder.AddContent(35, FooterTemplate);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    public void Dispose()
    {
        debounceCancellation?.Cancel();
    }
}
