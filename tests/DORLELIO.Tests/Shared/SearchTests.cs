using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Services;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class SearchTests
{
    [Fact]
    public void Builder_filters_run_in_order_on_lower_case_text()
    {
        var service = new SearchQueryTransformationServiceBuilder()
            .AddExcludeUmlauteFilter()
            .AddExcludeSpecialCharFilter()
            .AddExcludeDoubleConsonantsFilter()
            .AddNoHCharsInMiddelOfWordFilter()
            .AddRegexReplaceExpression("ck", "k")
            .Build();

        Assert.Equal("MOAMAD", service.ApplyFilter("Mohammad"));
        Assert.Equal("MULERLUDENSCEIDT", service.ApplyFilter(" Müller-Lüdenscheidt "));
        Assert.Equal("BAK112", service.ApplyFilter("Bäck 112"));
    }

    [Theory]
    [InlineData("ab", "ba", 2, 1)]
    [InlineData("kitten", "sitting", 3, 3)]
    [InlineData("ca", "abc", 3, 3)]
    [InlineData("", "abc", 3, 3)]
    public void Edit_distances_count_a_swap_once_without_editing_twice(string src, string target, int levenshtein, int damerau)
    {
        Assert.Equal(levenshtein, StringSearchHelper.LevenshteinDistance(src, target));
        Assert.Equal(damerau, StringSearchHelper.DamerauLevenshteinDistance(src, target));
    }

    [Theory]
    [InlineData("aab", "a", 2)]
    [InlineData("abc", "", 0)]
    public void Matching_chars_count_every_occurrence(string s1, string s2, int expected)
    {
        Assert.Equal(expected, StringSearchHelper.NumberOfMatchingChars(s1, s2));
    }
}
