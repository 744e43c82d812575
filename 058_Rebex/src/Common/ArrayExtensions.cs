using System;
using System.Collections.Generic;

namespace Common
{
	public static class ArrayExtensions
	{
		/// <summary>
		/// Works on any sequence, not just arrays; returns the zero-based position of the first
		/// match, or -1 when nothing matches or the sequence is empty.
		/// </summary>
		public static int FindIndex<T>(this IEnumerable<T> source, Predicate<T> predicate)
		{
			int index = 0;
			foreach (var item in source)
			{
				if (predicate(item)) return index;
				index++;
			}
			return -1;
		}

		/// <summary>
		/// Replace null with empty array, otherwise return the original array.
		/// </summary>
		public static T[] EmptyIfNull<T>(this T[] array)
		{
			if (array == null) return Array.Empty<T>();
			return array;
		}

		/// <summary>
		/// Apply a function for each item, use empty array if the input is null.
		/// </summary>
		public static U[] MapOrEmpty<T, U>(this T[] array, Func<T, U> selector)
		{
			if (array == null) return Array.Empty<U>();
			// Non-null arrays go through Map, which also returns the shared empty array for zero
			// length.
			return array.Map(selector);
		}

		/// <summary>
		/// Transform empty array to null. Returns null or nonempty array.
		/// </summary>
		public static T[] NullIfEmpty<T>(this T[] array)
		{
			// Callers can rely on a non-null result always having at least one element.
			if (array == null || array.Length == 0) return null;
			return array;
		}

		/// <summary>
		/// Null input throws here, unlike MapOrEmpty; empty input returns the shared Array.Empty
		/// instance rather than a new array.
		/// </summary>
		public static U[] Map<T, U>(this IReadOnlyList<T> list, Func<T, U> selector)
		{
			if (list == null) throw new ArgumentNullException(nameof(list));
			if (list.Count == 0) return Array.Empty<U>();

			U[] arr = new U[list.Count];
			for (int i = 0; i < list.Count; i++) arr[i] = selector(list[i]);
			return arr;
		}

		public static U[] MapIndexed<T, U>(this T[] array, Func<T, int, U> selector)
		{
			if (array == null) throw new ArgumentNullException(nameof(array));
			if (array.Length == 0) return Array.Empty<U>();

			U[] arr = new U[array.Length];
			for (int i = 0; i < array.Length; i++) arr[i] = selector(array[i], i);
			return arr;
		}
		/// <summary>
		/// Always returns a new array one longer than the input, e.g. [b, c] with a gives [a, b,
		/// c]; the input is never modified.
		/// </summary>
		public static T[] PrependItem<T>(this T[] array, T item)
		{
			if (array == null) throw new ArgumentNullException(nameof(array));
			if (array.Length == 0) return new[] { item };

			T[] arr = new T[array.Length + 1];
			arr[0] = item;
			Array.Copy(array, 0, arr, 1, array.Length);
			return arr;
		}
	}
}
