/*
 * Parses input text into a decimal and formats a decimal as a currency string, with the symbol
 * optional.
 */
namespace DORLELIO.Shared.Core.Shared.Interfaces;

public interface IParserService
{
    public decimal ParseFromInputIntoDecimal(string input);
    public string ParseDecimalToCurrencyString(
        decimal input, string? currency = null, bool withCurrencySymbol = true);
}
