/*
 * Adds, updates and removes collection items, matching by IEquatable equality or by the Id of IId
 * items. Updates copy the new object's property values onto the stored instance with Mapster's
 * Adapt, so the element keeps its identity and holders of references see the change.
 */
using Mapster;

namespace DORLELIO.Shared.Core.Extensions;

public static class ICollectionExtensions
{
    /// <summary>
    /// Returns true only when the item was added; Contains decides equality.
    /// </summary>
    public static bool AddIfNotExists<T>(this ICollection<T> collection, T obj) where T : IEquatable<T>
    {
        if (!collection.Contains(obj))
        {
            collection.Add(obj);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Adds a new item and returns true; for an item already present it copies obj's values onto
    /// the stored equal instance and returns false.
    /// </summary>
    public static bool AddOrUpdate<T>(this ICollection<T> collection, T obj) where T : IEquatable<T>
    {
        if (!collection.Contains(obj))
        {
            collection.Add(obj);
            return true;
        }

        if (collection.Contains(obj))
            collection.Replace(obj, obj);

        return false;
    }

    public static bool Replace<T>(this ICollection<T> collection, T oldObj, T newObj) where T : IEquatable<T>
    {
        if (oldObj is null || newObj is null)
            return false;

        var item = collection.FirstOrDefault(x => x.Equals(oldObj));

        if (item is null)
            return false;

        // Maps newObj onto the existing item in place rather than swapping elements, so order and
        // count stay unchanged.
        newObj.Adapt(item);

        return true;
    }

    public static ICollection<T> RemoveItems<T>(this ICollection<T> collection, IEnumerable<T> items)
    {
        if (items != null && items.Any())
        {
            foreach (var item in items)
            {
                collection.Remove(item);
            }
        }

        return collection;
    }

    /// <summary>
    /// Leaves the collection untouched and lazily yields the items the predicate rejects;
    /// RemoveWhereInplace removes from the collection itself.
    /// </summary>
    public static IEnumerable<T> RemoveWhere<T>(this ICollection<T> collection, Func<T, bool> predicate)
    {
        if (collection is null)
            throw new ArgumentNullException(nameof(collection));

        if (predicate is null)
            throw new ArgumentNullException(nameof(predicate));

        return collection.Where(x => !predicate(x));
    }

    public static void RemoveWhereInplace<T>(this ICollection<T> collection, Func<T, bool> predicate)
    {
        if (collection is null)
            throw new ArgumentNullException(nameof(collection));

        if (predicate is null)
            throw new ArgumentNullException(nameof(predicate));

        // ToList snapshots the matches first, since removing while enumerating would invalidate
        // the enumerator.
        foreach (var item in collection.Where(predicate).ToList())
        {
            collection.Remove(item);
        }
    }

    /// <summary>
    /// Removes only the first item with the given Id and reports whether one was found.
    /// </summary>
    public static bool RemoveById<T>(this ICollection<T> collection, Guid id) where T : Interfaces.IId
    {
        var item = collection.FirstOrDefault(x => x.Id.Equals(id));

        if (item != null)
        {
            collection.Remove(item);
            return true;
        }
        return false;
    }
    public static bool RemoveById<T>(this ICollection<T> collection, Interfaces.IId obj) where T : Interfaces.IId
        => collection.RemoveById(obj.Id);
}
