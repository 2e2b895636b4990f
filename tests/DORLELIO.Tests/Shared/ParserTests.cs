/*
 * Checks the shared parser service's German number handling. Amounts are written with a thousands
 * dot and a decimal comma, a currency code is appended only when asked for, and text that cannot
 * be read parses to zero.
 */
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Tests.Support;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class ParserTests
{
    private readonly IParserService parser = SharedServices.Get<IParserService>();

    [Fact]
    public void Amounts_are_written_and_read_in_german_notation()
    {
        var text = parser.ParseDecimalToCurrencyString(1234.5m);

        Assert.Equal("1.234,50 €", text);
        // The " €" suffix is removed before reading back, so the round trip checks only the
        // number: "1.234,50" must give 1234.50.
        Assert.Equal(1234.50m, parser.ParseFromInputIntoDecimal(text.Replace(" €", "")));
    }

    [Theory]
    [InlineData("CHF", true, "-0,50 CHF")]
    [InlineData("CHF", false, "-0,50")]
    public void Currency_code_is_appended_as_given(string currency, bool withSymbol, string expected)
    {
        Assert.Equal(expected, parser.ParseDecimalToCurrencyString(-0.5m, currency, withSymbol));
    }

    [Theory]
    [InlineData("1,5e2", 150)]
    [InlineData("12 Euro", 0)]
    [InlineData(null, 0)]
    public void Input_that_does_not_parse_gives_zero(string input, decimal expected)
    {
        Assert.Equal(expected, parser.ParseFromInputIntoDecimal(input));
    }
}
