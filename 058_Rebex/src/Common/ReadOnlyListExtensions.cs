using System;
using System.Collections.Generic;

namespace Common
{
    public static class ReadOnlyListExtensions
    {
        /// <summary>
        /// Construct a new list with the new item appended at the end.
        /// </summary>
        public static IReadOnlyList<T> WithAppended<T>(this IReadOnlyList<T> list, T item)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));

            T[] arr;
            arr = new T[list.Count + 1];
            for (int i = 0; i < list.Count; i++) arr[i] = list[i];
            arr[arr.Length - 1] = item;
            return arr;
        }

        /// <summary>
        /// Construct a new list without given item if present. If the list does not contain the item, returns the original list.
        /// </summary>
        public static IReadOnlyList<T> WithRemoved<T>(this IReadOnlyList<T> list, T item)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            list.TryRemove(item, out IReadOnlyList<T> result);
            return result;
        }

        /// <summary>
        /// Like IndexOf
        /// </summary>
        private static int IndexOf<T>(this IEnumerable<T> items, T item)
        {
            // Uses the default equality comparer, so null items match null and types with custom
            // Equals match by value.
            return items.FindIndex(x => EqualityComparer<T>.Default.Equals(item, x));
        }

        /// <summary>
        /// Removes only the first equal item; later duplicates stay. On a miss result is the original
        /// list and the result is false.
        /// </summary>
        public static bool TryRemove<T>(this IReadOnlyList<T> list, T item, out IReadOnlyList<T> result)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));

            int index = IndexOf(list, item);
            if (index == -1)
            {
                result = list;
                return false;
            }

            T[] arr;
            // Count minus one is safe because a match was found, so the list has at least one
            // item.
            arr = new T[list.Count - 1];
            for (int j = 0; j < index; j++) arr[j] = list[j];
            // Items after the removed index shift left by one to close the gap.
            for (int j = index + 1; j < list.Count; j++) arr[j - 1] = list[j];

            result = arr;
            return true;
        }
    }
}
