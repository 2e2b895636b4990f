/*
 * Checks IBAN validation against sample inputs, each paired with the result it must give.
 */
using DORLELIO.Shared.Core.Helpers;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class ValidationHelpersTests
{
    /// <summary>
    /// Changing the final digit must fail the check, hyphens must fail where spaces pass, and empty
    /// or null input must give false.
    /// </summary>
    [Theory]
    [InlineData("DE89 3704 0044 0532 0130 00", true)]
    [InlineData("AT61 1904 3002 3457 3201", true)]
    [InlineData("DE89 3704 0044 0532 0130 01", false)]
    [InlineData("DE89-3704-0044-0532-0130-00", false)]
    [InlineData("", false)]
    [InlineData(null, false)]
    public void IsIBANValid_checks_mod97(string iban, bool expected)
    {
        Assert.Equal(expected, ValidationHelpers.IsIBANValid(iban));
    }
}
