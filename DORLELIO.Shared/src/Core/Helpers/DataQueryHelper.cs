/*
 * Narrows a queryable of id-bearing entities by a DataQuery: an id filter is applied first, then
 * paging by skip and take, and the composed query is returned unexecuted.
 */
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Http.Shared.Models;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace DORLELIO.Shared.Core.Helpers
{
    public static class DataQueryHelper
    {
        public static IQueryable<TEntity> AppendToQuery<TEntity>(DataQuery dataQuery, IQueryable<TEntity> query)
            where TEntity : IId
        {
            // If either argument is null the query comes back unchanged, which is null when the
            // query itself is null.
            if (dataQuery == null || query == null)
            {
                return query;
            }

            // Pick wins over Ignore, so when both hold ids only Pick is applied.
            if (dataQuery.Pick?.Any() == true)
            {
                var guids = dataQuery.Pick.Distinct();

                query = query.Where(x => guids.Contains(x.Id));
            }
            else if (dataQuery.Ignore?.Any() == true)
            {
                var guids = dataQuery.Ignore.Distinct();

                query = query.Where(x => !guids.Contains(x.Id));
            }

            // A null or non-positive StartPosition compares false and skips nothing. Skip runs
            // before Take, so StartPosition 20 and ItemsQuantity 10 yield items 21 to 30 of the
            // filtered results.
            if (dataQuery.StartPosition > 0)
            {
                var skip = dataQuery.StartPosition.Value;
                query = query.Skip(skip);
            }

            if (dataQuery.ItemsQuantity > 0)
            {
                var take = dataQuery.ItemsQuantity.Value;
                query = query.Take(take);
            }

            return query;
        }

    }
}
