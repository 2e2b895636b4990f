// Stand-in for Galbelix.Components.Number.STNumberInput<TValue> of the maker's Blazor UI library (not held by the
// project): a whole-number box; a typed value outside MinValue..MaxValue is set to the nearest bound.
using System.Globalization;

namespace Galbelix.Components.Number;

public class STNumberInput<TValue> : STNumberInputBase<TValue>
{
    [Microsoft.AspNetCore.Components.Parameter]
    public int? MinValue { get; set; }

    [Microsoft.AspNetCore.Components.Parameter]
    public int? MaxValue { get; set; }

    protected override string Step => "1";

    protected override bool TryParseValue(string text, out TValue value)
    {
        if (!base.TryParseValue(text, out value))
            return false;

        if (value != null)
        {
            var number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            if (MinValue.HasValue && number < MinValue.Value)
                return base.TryParseValue(MinValue.Value.ToString(CultureInfo.InvariantCulture), out value);
            if (MaxValue.HasValue && number > MaxValue.Value)
                return base.TryParseValue(MaxValue.Value.ToString(CultureInfo.InvariantCulture), out value);
        }
        return true;
    }

    protected override Dictionary<string, object> InputAttributes()
    {
        var attributes = base.InputAttributes();
        if (MinValue.HasValue)
            attributes["min"] = MinValue.Value;
        if (MaxValue.HasValue)
            attributes["max"] = MaxValue.Value;
        return attributes;
    }
}
