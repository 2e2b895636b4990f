using System.Globalization;
using DORLELIO.Shared.Core.Shared.Interfaces;
using System.Text;

namespace DORLELIO.Shared.Core.Services;

public class ParserService : IParserService
{
    private readonly ICultureService cultureService;

    public ParserService(ICultureService cultureService)
    {
        this.cultureService = cultureService;
    }

    /// <summary>
    /// Creates a string which contains a formatted value from a decimal and a currency
    /// </summary>
    /// <param name="input">Decimal value to format</param>
    /// <param name="currency">Currency code to append</param>
    public string ParseDecimalToCurrencyString(decimal input, string? currency = null, bool withCurrencySymbol = true)
    {
        // With no currency given, "€" is appended. A passed currency code is appended as it
        // stands.
        var currencySymbol = currency ?? "€";
        var output = new StringBuilder();

        // Format decimal value
        output.Append(input.ToString("N2", cultureService.GetCurrentCulture()));

        // Append currency symbol
        if (withCurrencySymbol)
        {
            output.Append($" {currencySymbol}");
        }
        return output.ToString();
    }

    /// <summary>
    /// Formats an input as a <see cref="decimal"/> value
    /// </summary>
    /// <param name="input">Value which wants to be formatted</param>
    public decimal ParseFromInputIntoDecimal(string input)
    {
        var cultureInfo = cultureService.GetCurrentCulture();
        // NumberStyles.Any allows group separators, currency symbols and exponents. Under de-DE,
        // "1.234,50" parses to 1234.50.
        if (!decimal.TryParse(input, NumberStyles.Any, cultureInfo, out var culture))
        {
            // Unparseable, null or empty input yields 0 instead of an error, so callers cannot
            // tell it from a real zero.
            return decimal.Zero;
        }

        return culture;
    }
}
