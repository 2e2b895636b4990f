/*
 * Covers the search helpers. These are phonetic keys for names and contacts, a builder that chains
 * text filters, edit distances, matching-character counts, and applying a DataQuery to a
 * queryable. Names that sound alike must map to one key.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Http.Shared.Models;
using DORLELIO.Tests.Support;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class SearchTests
{
    [Fact]
    public void Names_that_sound_alike_get_one_search_key()
    {
        var encoder = SharedServices.Get<ISearchStringEncoderService>();

        Assert.Equal(new[] { "MEIR", "MEIR", "MEIR", "MULER", "SKHMIZ" }, new[] { "Meier", "Mayer", "Maier", "Müller", "Schmitz" }.Select(encoder.Encode));
        var (display, search) = encoder.EncodeContact(new ContactDTO { FirstName = "Jörg", LastName = "Meyer", AddressCity = "Köln" });
        Assert.Equal("Jörg Meyer Köln", display);
        // The search string pads each encoded part. The runs of spaces are part of the expected
        // text, so any comparison depends on them.
        Assert.Equal("IORG MEIR   KOLN   ", search);
    }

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

        // Filters run in the order added and the result comes out upper case. In "Mohammad" the
        // double m collapses and the inner h is dropped, giving MOAMAD.
        Assert.Equal("MOAMAD", service.ApplyFilter("Mohammad"));
        Assert.Equal("MULERLUDENSCEIDT", service.ApplyFilter(" Müller-Lüdenscheidt "));
        // The umlaut becomes a, the regex turns ck into k, the space is removed and the digits are
        // kept, giving BAK112.
        Assert.Equal("BAK112", service.ApplyFilter("Bäck 112"));
    }

    [Theory]
    [InlineData("ab", "ba", 2, 1)]
    [InlineData("kitten", "sitting", 3, 3)]
    [InlineData("ca", "abc", 3, 3)]
    [InlineData("", "abc", 3, 3)]
    public void Edit_distances_count_a_swap_once_without_editing_twice(string src, string target, int levenshtein, int damerau)
    {
        // "ab" to "ba" takes two substitutions for Levenshtein but one swap for Damerau. "ca" to
        // "abc" costs 3 in both, because a swapped pair is not edited again, which rules out
        // inserting between its letters.
        Assert.Equal(levenshtein, StringSearchHelper.LevenshteinDistance(src, target));
        Assert.Equal(damerau, StringSearchHelper.DamerauLevenshteinDistance(src, target));
    }

    [Theory]
    [InlineData("aab", "a", 2)]
    [InlineData("abc", "", 0)]
    public void Matching_chars_count_every_occurrence(string s1, string s2, int expected)
    {
        // Each occurrence in the first string counts, so "aab" against "a" gives 2. An empty
        // second string gives 0.
        Assert.Equal(expected, StringSearchHelper.NumberOfMatchingChars(s1, s2));
    }

    [Theory]
    [InlineData(new[] { 1, 2, 3 }, new[] { 3 }, 1, 5, new[] { 2, 3 })]
    [InlineData(null, new[] { 0 }, null, 1, new[] { 1 })]
    [InlineData(null, new[] { 1 }, 0, 0, new[] { 0, 2, 3, 4 })]
    public void Data_query_picks_before_ignoring_then_pages(int[] pick, int[] ignore, int? start, int? quantity, int[] expected)
    {
        var ids = Enumerable.Range(0, 5).Select(_ => Guid.NewGuid()).ToArray();
        var devices = ids.Select((id, i) => new DeviceDTO { Id = id, Name = i.ToString() }).AsQueryable();
        var query = new DataQuery { Pick = pick?.Select(i => ids[i]), Ignore = ignore.Select(i => ids[i]), StartPosition = start, ItemsQuantity = quantity };

        // With Pick set, the ignored id 3 still appears, and StartPosition 1 skips id 1, giving 2
        // and 3. Without Pick, Ignore removes its id, and a quantity of 0 returns every remaining
        // item.
        Assert.Equal(expected.Select(i => i.ToString()), DataQueryHelper.AppendToQuery(query, devices).Select(d => d.Name));
    }
}
