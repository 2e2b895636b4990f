/*
 * Encodes contact fields into a normalized search form and builds a matching display string. After
 * ApplyFilter lowercases the input, the default constructor's filters run in a fixed order: umlaut
 * folding, special-character removal, collapsing of repeated characters, then the vowel and
 * consonant rewrites. Example: "Jürgen Müller" becomes "jürgen müller", then "jurgen muller",
 * "jurgenmuller" and "jurgenmuler"; j to i gives "iurgenmuler", and the result is "IURGENMULER".
 */
using System.Collections.Generic;
using System.Linq;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.Services
{
    public class SearchStringEncoderService : ISearchStringEncoderService
    {
        private readonly SearchQueryTransformationService filterService;

        public SearchStringEncoderService()
        {
            SearchQueryTransformationServiceBuilder filterBuilder = new SearchQueryTransformationServiceBuilder();
            filterService = filterBuilder.AddExcludeUmlauteFilter()
                .AddExcludeSpecialCharFilter()
                .AddExcludeDoubleConsonantsFilter()
                .AddRegexReplaceExpression("ai|ei|ay|ey|aie|eie|eye|aye", "ei")
                .AddRegexReplaceExpression("ck|c", "k")
                .AddRegexReplaceExpression("y|j|ie", "i")
                .AddFilter(x =>
                    x.Replace("aue", "au")
                        .Replace("eue", "eu")
                        .Replace("ou", "u")
                        .Replace("tz", "z")
                        .Replace("ß", "s"))
                .Build();
        }

        public SearchStringEncoderService(SearchQueryTransformationServiceBuilder builder)
        {
            filterService = builder.Build();
        }

        public string Encode(string property)
        {
            // Null or empty input is returned unchanged, because ApplyFilter would throw on null.
            if (string.IsNullOrEmpty(property))
                return property;

            return (filterService.ApplyFilter(property) + " ").Trim();
        }

        public (string Display, string ToBeSearched) EncodeContact(ContactDTO entity)
        {
            var properties = new List<string>
            {
                Encode(entity.FirstName), Encode(entity.LastName), Encode(entity.AddressStreet),
                Encode(entity.AddressPostcode), Encode(entity.AddressCity), Encode(entity.Email),
                Encode(entity.PhoneNumber), Encode(entity.Company)
            };

            // string.Join treats null elements as empty strings, so each missing field still
            // leaves an empty slot between spaces.
            var stringForSearch = string.Join(" ", properties);


            var unencodedProperties = new List<string>
            {
                entity.FirstName, entity.LastName, entity.AddressStreet, entity.AddressPostcode, entity.AddressCity,
                entity.Email, entity.PhoneNumber, entity.Company
            };
            // Unlike the search string, the display string skips null and empty fields, so the two
            // need not line up word for word.
            var displayString = string.Join(" ", unencodedProperties.Where(s => !string.IsNullOrEmpty(s)));
            return (displayString, stringForSearch);
        }
    }
}
