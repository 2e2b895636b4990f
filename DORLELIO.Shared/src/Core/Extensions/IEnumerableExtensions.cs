/*
 * Null-tolerant sequence helpers: min and max that give default on empty input, lookups by Id, a
 * dictionary builder where later keys win, null-coalescing shortcuts and a negated Any.
 */
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class IEnumerableExtensions
    {
        public static T? MinOrDefault<T>(this IEnumerable<T?> sequence)
        {
            // Any is checked first because Min throws on an empty sequence of non-nullable values;
            // the sequence is enumerated twice.
            if (sequence.Any())
                return sequence.Min();

            return default;
        }

        public static T? MaxOrDefault<T>(this IEnumerable<T?> sequence)
        {
            if (sequence.Any())
                return sequence.Max();

            return default;
        }

        public static T? GetById<T>(this IEnumerable<T> collection, Guid? id) where T : IId
        {
            if (collection is null)
                return default;

            // Guid.Equals(object) boxes the nullable id, so a null id matches no item; a null
            // collection gives default.
            return collection.FirstOrDefault(x => x.Id.Equals(id));

        }
        public static T? GetById<T>(this IEnumerable<T> collection, IId? obj) where T : IId
        {
            if (obj is null)
                return default;

            return collection.GetById(obj.Id);

        }

        /// <summary>
        /// Duplicate keys do not throw: the last item with a key overwrites earlier ones, so pairs
        /// (1,a),(1,b) give {1: b]. A null source gives an empty dictionary using the given
        /// comparer.
        /// </summary>
        public static Dictionary<TKey, TElement> ToSafeDictonary<TSource, TKey, TElement>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> elementSelector, IEqualityComparer<TKey>? comparer = null) where TKey : notnull
        {
            var dict = new Dictionary<TKey, TElement>(comparer);
            if (source == null)
                return dict;

            foreach (var item in source)
            {
                dict[keySelector(item)] = elementSelector(item);
            }

            return dict;
        }

        /// <summary>
        /// map is called even when value is null, so it must handle null itself.
        /// </summary>
        public static TOut? Map<TIn, TOut>(this TIn? value, Func<TIn, TOut?> map) where TIn : class
            => map(value).OrDefault();

        public static IEnumerable<TOut> OrEmpty<TOut>(this IEnumerable<TOut>? items)
            => items ?? Enumerable.Empty<TOut>();

        public static TOut? OrDefault<TOut>(this TOut? item)
            => item ?? default;

        /// <summary>
        /// True for an empty sequence, since no element can match.
        /// </summary>
        public static bool None<T>(this IEnumerable<T> items, Func<T, bool> query)
            => !items.Any(query);

        /// <summary>
        /// The entities whose own period, from <paramref name="fromSelector"/> up to and including
        /// <paramref name="untilSelector"/>, touches the range from <paramref name="from"/> up to and
        /// including <paramref name="until"/>.
        /// </summary>
        public static IEnumerable<T> GetEntitiesInDateRangeIncludeUntil<T>(this IEnumerable<T> entities, Func<T, DateOnly> fromSelector, Func<T, DateOnly> untilSelector, DateOnly from, DateOnly until)
            => entities.Where(x => fromSelector(x) <= until && untilSelector(x) >= from);
    }
}
