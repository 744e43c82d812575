/*
 * Array and sequence helpers that build new arrays rather than changing their input. Several of
 * them return the shared Array.Empty instance for empty or null input. Several check their
 * arguments first, so a null throws ArgumentNullException before any element is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace przdo
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Returns the zero-based position of the first match and stops enumerating there. It
        /// returns -1 when nothing matches or the sequence is empty.
        /// </summary>
        public static int IndexOf<T>(this IEnumerable<T> elements, Predicate<T> predicate)
        {
            int i = 0;

            foreach (T element in elements)
            {
                if (predicate(element))
                    return i;

                i++;
            }

            return -1;
        }

        public static U[] SelectManyArray<T, U>(this T[] elements, Func<T, U[]> selectMany)
        {
            return elements.SelectMany(selectMany).ToArray();
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            ArgumentNullException.ThrowIfNull(source, nameof(source));
            ArgumentNullException.ThrowIfNull(action, nameof(action));

            foreach (var element in source)
                action(element);
        }

        public static T[] OrEmpty<T>(this T[]? collection)
            => collection ?? Array.Empty<T>();

        public static U[] SelectArrayOrEmpty<T, U>(this T[]? collection, Func<T, U> selector)
            => collection is not null ? SelectArray<T, U>(collection, selector) : Array.Empty<U>();

        /// <summary>
        /// Also accepts a null array despite the non-nullable parameter, and returns null for it.
        /// </summary>
        public static T[]? NullIfEmpty<T>(this T[] value)
            => value is null || value.Length == 0 ? null : value;

        public static U[] SelectArray<T, U>(this IReadOnlyList<T> collection, Func<T, U> selector)
        {
            ArgumentNullException.ThrowIfNull(collection, nameof(collection));

            if (collection.Count == 0)
                return Array.Empty<U>();

            // Order is kept: element i of the input maps to element i of the result.
            U[] rslt = new U[collection.Count];
            for (int i = 0; i < collection.Count; i++)
                rslt[i] = selector(collection[i]);

            return rslt;
        }

        public static U[] SelectWithIndex<T, U>(this T[] collection, Func<T, int, U> selector)
        {
            ArgumentNullException.ThrowIfNull(collection, nameof(collection));

            if (collection.Length == 0)
                return Array.Empty<U>();

            U[] rslt = new U[collection.Length];
            for (int i = 0; i < collection.Length; i++)
                rslt[i] = selector(collection[i], i);

            return rslt;
        }

        public static T[] InsertFirst<T>(this T[] collection, T value)
        {
            ArgumentNullException.ThrowIfNull(collection, nameof(collection));

            // Example: inserting 1 before [2, 3] copies both into a new array of length 3, giving
            // [1, 2, 3]. The input array is left unchanged.
            if (collection.Length == 0)
                return new T[] { value };

            T[] rslt = new T[collection.Length + 1];
            rslt[0] = value;
            Array.Copy(collection, 0, rslt, 1, collection.Length);
            return rslt;
        }
    }
}
