using System;
using System.Collections.Generic;

namespace Common
{
    public static class ReadOnlyListExtensions
    {
        /// <summary>
        /// Construct a new list with the new item appended at the end.
        /// </summary>
        public static IReadOnlyList<T> WithAppended<T>(this IReadOnlyList<T> p0, T p1)
        {
            if (p0 == null) throw new ArgumentNullException(nameof(p0));

            T[] arr;
            arr = new T[p0.Count + 1];
            for (int i = 0; i < p0.Count; i++) arr[i] = p0[i];
            arr[arr.Length - 1] = p1;
            return arr;
        }

        /// <summary>
        /// Construct a new list without given item if present. If the list does not contain the item, returns the original list.
        /// </summary>
        public static IReadOnlyList<T> WithRemoved<T>(this IReadOnlyList<T> p0, T p1)
        {
            if (p0 == null) throw new ArgumentNullException(nameof(p0));
            p0.TryRemove(p1, out IReadOnlyList<T> result);
            return result;
        }

        /// <summary>
        /// Like IndexOf
        /// </summary>
        private static int IndexOf<T>(this IEnumerable<T> p0, T p1)
        {
            // Uses the default equality comparer, so null items match null and types with custom
            // Equals match by value.
            return p0.FindIndex(x => EqualityComparer<T>.Default.Equals(p1, x));
        }

        /// <summary>
        /// Removes only the first equal item; later duplicates stay. On a miss p2 is the original
        /// list and the result is false.
        /// </summary>
        public static bool TryRemove<T>(this IReadOnlyList<T> p0, T p1, out IReadOnlyList<T> p2)
        {
            if (p0 == null) throw new ArgumentNullException(nameof(p0));

            int i = IndexOf(p0, p1);
            if (i == -1)
            {
                p2 = p0;
                return false;
            }

            T[] arr;
            // Count minus one is safe because a match was found, so the list has at least one
            // item.
            arr = new T[p0.Count - 1];
            for (int j = 0; j < i; j++) arr[j] = p0[j];
            // Items after the removed index shift left by one to close the gap.
            for (int j = i + 1; j < p0.Count; j++) arr[j - 1] = p0[j];

            p2 = arr;
            return true;
        }
    }
}
