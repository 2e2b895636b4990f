// Stand-in for Galbelix.Blazor.Components.GalbelixComponents.Inputs.STDecimalNumberInput<TValue> of the maker's
// Blazor UI library (not held by the project): a number box for decimal values.
using Galbelix.Components.Number;

namespace Galbelix.Blazor.Components.GalbelixComponents.Inputs;

public class STDecimalNumberInput<TValue> : STNumberInputBase<TValue>
{
    protected override string getCssClass => $"st-decimal-number-input {CssClass}";
}
