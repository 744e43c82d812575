using System;
using System.Collections.Generic;

namespace mhtpo
{
    /// <summary>
    /// Provides general purpose enumerable extension methods.
    /// </summary>
    public static class ReadOnlyListExtensions
    {
        /// <summary>
        /// Returns the index of the first element equal to the specified element.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable">The enumerable.</param>
        /// <param name="element">The element to search for.</param>
        /// <returns>The index of the element if found or -1 if the element wasn't found.</returns>
        private static int IndexOf<T>(this IEnumerable<T> enumerable, T element)
        {
            // Uses the type's default equality, so null elements match null and reference types
            // without an Equals override match only by identity.
            return enumerable.FindIndex(e => EqualityComparer<T>.Default.Equals(element, e));
        }

        /// <summary>
        /// Returns a new list with the element added at the end. The original list is not affected.
        /// </summary>
        /// <typeparam name="T">The element type.</typeparam>
        /// <param name="enumerable">The enumerable.</param>
        /// <param name="element">The element to add.</param>
        /// <returns>A new list with the element added.</returns>
        public static IReadOnlyList<T> WithAdded<T>(this IReadOnlyList<T> enumerable, T element)
        {
            // Sanity check.
            if (enumerable == null)
            {
                throw new ArgumentNullException(nameof(enumerable));
            }

            // Create a new array from the current list.
            T[] result = new T[enumerable.Count + 1];
            for (int i = 0; i < enumerable.Count; i++)
            {
                // Elements are copied one by one, so the source list is never modified and the new
                // array shares only element references.
                result[i] = enumerable[i];
            }

            // Append the element to the end.
            result[result.Length - 1] = element;
            // The array is handed back as IReadOnlyList, but a caller that casts it back to T[]
            // can still write to it.
            return result;
        }

        /// <summary>
        /// Returns a new list without the specified element. The original list is not affected.
        /// </summary>
        /// <typeparam name="T">The element type.</typeparam>
        /// <param name="enumerable">The enumerable.</param>
        /// <param name="element">The element to exclude.</param>
        /// <returns>A new list without the specified element.</returns>
        public static IReadOnlyList<T> WithRemoved<T>(this IReadOnlyList<T> enumerable, T element)
        {
            // Sanity check.
            if (enumerable == null)
            {
                throw new ArgumentNullException(nameof(enumerable));
            }

            // The boolean result is discarded: when the element is absent the same list instance
            // comes back instead of a copy.
            enumerable.TryRemove(element, out var result);
            return result;
        }

        /// <summary>
        /// Attempts the removal of the element from the enumerable.
        /// </summary>
        /// <typeparam name="T">The element type.</typeparam>
        /// <param name="enumerable">The enumerable.</param>
        /// <param name="element">The element to remove.</param>
        /// <param name="result">The output enumerable.</param>
        /// <returns><c>true</c> whether the element was found and removed; otherwise, <c>false</c>.</returns>
        public static bool TryRemove<T>(this IReadOnlyList<T> enumerable, T element, out IReadOnlyList<T> result)
        {
            // Sanity check.
            if (enumerable == null)
            {
                throw new ArgumentNullException(nameof(enumerable));
            }

            // Try to find the requested element.
            int index = enumerable.IndexOf(element);
            // Only the first equal element is found, so duplicates after it stay in the result.
            if (index == -1)
            {
                // Element not found; return the original list unchanged.
                result = enumerable;
                // result is the input instance, not a copy, so reference comparison tells whether
                // anything changed.
                return false;
            }

            // Construct a new array without the element.
            T[] remaining = new T[enumerable.Count - 1];
            // Elements before the match keep their positions.
            for (int i = 0; i < index; i++) remaining[i] = enumerable[i];
            // Elements after the match shift down by one; removing index 1 from [a, b, c] gives
            // [a, c].
            for (int i = index + 1; i < enumerable.Count; i++) remaining[i - 1] = enumerable[i];

            // Ready.
            result = remaining;
            return true;
        }
    }
}
