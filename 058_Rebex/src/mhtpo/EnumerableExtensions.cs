using System;
using System.Collections.Generic;

namespace mhtpo
{
    /// <summary>
    /// Provides enumerable and array helper methods.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Returns the index of the first element that matches the predicate.
        /// </summary>
        /// <typeparam name="T">The element type.</typeparam>
        /// <param name="enumerable">The enumerable.</param>
        /// <param name="predicate">The condition to match.</param>
        /// <returns>The index of the element if found or -1 if no element matched.</returns>
        public static int FindIndex<T>(this IEnumerable<T> enumerable, Predicate<T> predicate)
        {
            // Counts elements in enumeration order, so for a set or dictionary the index only
            // holds for that one pass; the sequence is walked once and stops at the first match.
            int index = 0;
            foreach (T item in enumerable)
            {
                if (predicate(item))
                {
                    return index;
                }
                // Incremented only after a miss, so the first element is 0; a match on the third
                // element returns 2.
                index++;
            }
            // Also returned for an empty sequence, so callers must test for -1 before indexing.
            return -1;
        }

        /// <summary>
        /// Returns an empty array when the array is <c>null</c>; otherwise, the array itself.
        /// </summary>
        /// <typeparam name="T">The element type.</typeparam>
        /// <param name="array">The array.</param>
        /// <returns>The array or an empty array.</returns>
        public static T[] EmptyIfNull<T>(this T[] array)
        {
            if (array == null)
            {
                // Array.Empty gives a shared instance, so no allocation is made per call.
                return Array.Empty<T>();
            }
            // The same instance is returned, not a copy; writes through the result change the
            // caller's array.
            return array;
        }

        /// <summary>
        /// Projects each element into a new array; a <c>null</c> array gives an empty result.
        /// </summary>
        /// <typeparam name="T">The source element type.</typeparam>
        /// <typeparam name="U">The result element type.</typeparam>
        /// <param name="array">The array.</param>
        /// <param name="selector">The projection.</param>
        /// <returns>A new array with the projected elements.</returns>
        public static U[] SelectOrEmpty<T, U>(this T[] array, Func<T, U> selector)
        {
            if (array == null)
            {
                // Unlike SelectArray, a null source is not an error here; the selector is never
                // called.
                return Array.Empty<U>();
            }
            return SelectArray(array, selector);
        }

        /// <summary>
        /// Returns <c>null</c> when the array is <c>null</c> or empty; otherwise, the array itself.
        /// </summary>
        /// <typeparam name="T">The element type.</typeparam>
        /// <param name="array">The array.</param>
        /// <returns>The array or <c>null</c>.</returns>
        public static T[] NullIfEmpty<T>(this T[] array)
        {
            if (array == null || array.Length == 0)
            {
                // An empty array becomes null too, so callers cannot tell an empty input from a
                // missing one.
                return null;
            }
            return array;
        }

        /// <summary>
        /// Projects each element into a new array.
        /// </summary>
        /// <typeparam name="T">The source element type.</typeparam>
        /// <typeparam name="U">The result element type.</typeparam>
        /// <param name="array">The array.</param>
        /// <param name="selector">The projection.</param>
        /// <returns>A new array with the projected elements.</returns>
        public static U[] SelectArray<T, U>(this T[] array, Func<T, U> selector)
        {
            // Sanity check.
            if (array == null)
            {
                throw new ArgumentNullException(nameof(array));
            }

            // Returning early skips the allocation; the selector is never invoked for an empty
            // array.
            if (array.Length == 0)
            {
                return Array.Empty<U>();
            }

            // The result always has the source length; each slot i holds selector(array[i]), so a
            // two-element array gives a two-element result.
            U[] result = new U[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                // An exception from the selector propagates and the partly filled result is
                // discarded.
                result[i] = selector(array[i]);
            }
            return result;
        }

        /// <summary>
        /// Projects each element and its index into a new array.
        /// </summary>
        /// <typeparam name="T">The source element type.</typeparam>
        /// <typeparam name="U">The result element type.</typeparam>
        /// <param name="array">The array.</param>
        /// <param name="selector">The projection receiving the element and its index.</param>
        /// <returns>A new array with the projected elements.</returns>
        public static U[] SelectArray<T, U>(this T[] array, Func<T, int, U> selector)
        {
            // Sanity check.
            if (array == null)
            {
                throw new ArgumentNullException(nameof(array));
            }

            // Same empty shortcut as the overload without an index.
            if (array.Length == 0)
            {
                return Array.Empty<U>();
            }

            U[] result = new U[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                // The index passed is the source position, starting at 0.
                result[i] = selector(array[i], i);
            }
            return result;
        }
    }
}
