// Stand-in for Galbelix.Components.Number.STDecimalNumberInput<TValue> of the maker's Blazor UI library (not held by
// the project): a number box for decimal values.
namespace Galbelix.Components.Number;

public class STDecimalNumberInput<TValue> : STNumberInputBase<TValue>
{
    protected override string getCssClass => $"st-decimal-number-input {CssClass}";
}
