/*
 * Runs a string through an ordered list of filter functions. The input is lowercased first, each
 * filter gets the previous one's output, and the result is trimmed and uppercased.
 */
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.Services
{
    public class SearchQueryTransformationService
    {
        private readonly List<Func<string, string>> filters = new List<Func<string, string>>();

        public string ApplyFilter(string str)
        {
            // A null str throws here, so callers must pass a value.
            str = str.ToLowerInvariant();

            foreach (Func<string, string> filter in filters)
            {
                str = filter(str);
            }

            return str.Trim().ToUpperInvariant();
        }

        public void AddFilter(Func<string, string> filter)
        {
            filters.Add(filter);
        }
    }
}
