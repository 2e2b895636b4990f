/*
 * Replaces a list element found by Id and returns the list itself.
 */
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class ListExtensions
    {
        public static IEnumerable<T> ReplaceById<T>(this List<T> collection, Guid id, T obj) where T : IId, new()
        {
            if (collection is null)
                return collection;

            try
            {
                // IndexOf compares a new T carrying only the Id, so it finds the element only when
                // T's Equals compares by Id; with no match IndexOf gives -1, the indexer throws,
                // and the catch returns the list unchanged.
                collection[collection.IndexOf(new T() { Id = id })] = obj;
            }
            catch
            {
                return collection;
            }

            return collection;
        }

        public static IEnumerable<T> ReplaceById<T>(this List<T> collection, IId oldObj, T newObj) where T : IId, new()
            => collection.ReplaceById(oldObj.Id, newObj);
    }
}
