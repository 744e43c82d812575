/*
 * Treats IReadOnlyList as immutable: adding or removing builds a new array and leaves the input
 * untouched. Matching uses the default equality comparer for T.
 */
using System;
using System.Collections.Generic;

namespace przdo
{
    public static class ReadOnlyListExtensions
    {
        static int IndexOfItem<T>(this IEnumerable<T> collection, T item)
            => collection.IndexOf(i => EqualityComparer<T>.Default.Equals(item, i));

        public static IReadOnlyList<T> AddItem<T>(this IReadOnlyList<T> collection, T item)
        {
            ArgumentNullException.ThrowIfNull(collection, nameof(collection));

            // Copies the n existing items and puts the new one last, so adding to an empty list
            // gives a one-item array.
            var rslt = new T[collection.Count + 1];
            for (int i = 0; i < collection.Count; i++)
                rslt[i] = collection[i];

            rslt[rslt.Length - 1] = item;
            return rslt;
        }

        public static IReadOnlyList<T> RemoveItem<T>(this IReadOnlyList<T> collection, T item)
        {
            ArgumentNullException.ThrowIfNull(collection, nameof(collection));

            // The success flag is ignored. When the item is absent, the same list instance comes
            // back.
            collection.TryRemove(item, out var rslt);
            return rslt;
        }

        public static bool TryRemove<T>(this IReadOnlyList<T> collection, T item, out IReadOnlyList<T> result)
        {
            ArgumentNullException.ThrowIfNull(collection, nameof(collection));

            var ind = collection.IndexOfItem(item);
            if (ind == -1)
            {
                result = collection;
                return false;
            }

            // Only the first equal item is dropped: removing a from [a, b, a] finds index 0 and
            // yields [b, a].
            var rslt = new T[collection.Count - 1];
            for (int i = 0; i < ind; i++)
                rslt[i] = collection[i];

            for (int i = ind + 1; i < collection.Count; i++)
                rslt[i - 1] = collection[i];

            result = rslt;
            return true;
        }
    }
}
