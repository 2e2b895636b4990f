// Stand-in for Galbelix.Components.Number.STDecimalNumberInputSmall<TValue> of the maker's Blazor UI library (not held
// by the project): a compact decimal box that hands its value to OnFocusOut when the user leaves it.
using Galbelix.Blazor.Components.GalbelixComponents.Inputs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

namespace Galbelix.Components.Number;

public class STDecimalNumberInputSmall<TValue> : STDecimalNumberInput<TValue>
{
    [Parameter]
    public EventCallback<TValue> OnFocusOut { get; set; }

    protected override string getCssClass => $"st-decimal-number-input st-decimal-number-input-small {CssClass}";

    protected override Dictionary<string, object> InputAttributes()
    {
        var attributes = base.InputAttributes();
        attributes["onfocusout"] = EventCallback.Factory.Create<FocusEventArgs>(this, () => OnFocusOut.InvokeAsync(currentValue));
        return attributes;
    }
}
