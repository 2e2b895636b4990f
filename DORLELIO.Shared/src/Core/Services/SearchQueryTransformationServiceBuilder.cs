/*
 * Builds a SearchQueryTransformationService by adding filters in call order. Each fluent method
 * returns the builder so calls can chain, and the order of the calls is the order the filters run
 * in ApplyFilter. Build returns the same service instance the builder keeps filling, so filters
 * added after Build still affect that service.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DORLELIO.Shared.Core.Services
{
    public class SearchQueryTransformationServiceBuilder
    {
        private readonly SearchQueryTransformationService target = new SearchQueryTransformationService();


        public SearchQueryTransformationService Build()
        {
            return target;
        }

        public SearchQueryTransformationServiceBuilder AddFilter(Func<string, string> filter)
        {
            target.AddFilter(filter);
            return this;
        }

        public SearchQueryTransformationServiceBuilder AddExcludeSpecialCharFilter()
        {
            target.AddFilter(x => RemoveSpecialChars(x));
            return this;
        }

        public SearchQueryTransformationServiceBuilder AddExcludeDoubleConsonantsFilter()
        {
            target.AddFilter(RemoveDoubleKonsonanten);
            return this;
        }

        public SearchQueryTransformationServiceBuilder AddExcludeUmlauteFilter()
        {
            target.AddFilter(RemoveUmlaute);
            return this;
        }

        public SearchQueryTransformationServiceBuilder AddRegexReplaceExpression(string pattern, string replaceWith)
        {
            target.AddFilter(x => Regex.Replace(x, pattern, replaceWith, RegexOptions.Compiled));
            return this;
        }

        /// <summary>
        /// Entfernt ein 'h' innerhalb eines Wortes, Mohammad wird Moammad
        /// </summary>
        public SearchQueryTransformationServiceBuilder AddNoHCharsInMiddelOfWordFilter()
        {
            AddRegexReplaceExpression("(?<=\\w)h(?=\\w)", string.Empty);
            return this;
        }

        /// <summary>
        /// Keeps only ASCII digits and letters, dot, underscore and ä, ü, ö. Spaces and every other
        /// character, ß included, are dropped, so a multi-word value becomes one token.
        /// </summary>
        private string RemoveSpecialChars(string str)
        {
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_' ||
                    c == 'ä' || c == 'ü' || c == 'ö')
                    sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Drops any character that equals the next one, vowels included, but keeps digits. The
        /// loop stops one character short, so the last character is appended separately. Example:
        /// "anna" becomes "ana", and "1100" stays "1100".
        /// </summary>
        private string RemoveDoubleKonsonanten(string s)
        {
            StringBuilder sb = new StringBuilder();

            for (var i = 0; i < s.Length - 1; i++)
            {
                char currentChar = s[i];
                if (currentChar != s[i + 1] || char.IsNumber(currentChar))
                    sb.Append(s[i]);
            }

            var endString = string.IsNullOrEmpty(s) ? string.Empty : s.Last().ToString();
            return sb + endString;
        }

        /// <summary>
        /// Single-letter umlauts are replaced before the two-letter spellings, so "müller" and
        /// "mueller" both become "muller".
        /// </summary>
        private string RemoveUmlaute(string s)
        {
            return s.Replace("ü", "u")
                .Replace("ä", "a")
                .Replace("ö", "o")
                .Replace("ue", "u")
                .Replace("ae", "a")
                .Replace("oe", "o");
        }
    }
}
