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
		public static int FindIndex<T>(this IEnumerable<T> p0, Predicate<T> p1)
		{
			int c = 0;
			foreach (var a in p0)
			{
				if (p1(a)) return c;
				c++;
			}
			return -1;
		}

		/// <summary>
		/// Replace null with empty array, otherwise return the original array.
		/// </summary>
		public static T[] EmptyIfNull<T>(this T[] p0)
		{
			if (p0 == null) return Array.Empty<T>();
			return p0;
		}

		/// <summary>
		/// Apply a function for each item, use empty array if the input is null.
		/// </summary>
		public static U[] MapOrEmpty<T, U>(this T[] p0, Func<T, U> p1)
		{
			if (p0 == null) return Array.Empty<U>();
			// Non-null arrays go through Map, which also returns the shared empty array for zero
			// length.
			return p0.Map(p1);
		}

		/// <summary>
		/// Transform empty array to null. Returns null or nonempty array.
		/// </summary>
		public static T[] NullIfEmpty<T>(this T[] p0)
		{
			// Callers can rely on a non-null result always having at least one element.
			if (p0 == null || p0.Length == 0) return null;
			return p0;
		}

		/// <summary>
		/// Null input throws here, unlike MapOrEmpty; empty input returns the shared Array.Empty
		/// instance rather than a new array.
		/// </summary>
		public static U[] Map<T, U>(this IReadOnlyList<T> p0, Func<T, U> p1)
		{
			if (p0 == null) throw new ArgumentNullException(nameof(p0));
			if (p0.Count == 0) return Array.Empty<U>();

			U[] arr = new U[p0.Count];
			for (int i = 0; i < p0.Count; i++) arr[i] = p1(p0[i]);
			return arr;
		}

		public static U[] MapIndexed<T, U>(this T[] p0, Func<T, int, U> p1)
		{
			if (p0 == null) throw new ArgumentNullException(nameof(p0));
			if (p0.Length == 0) return Array.Empty<U>();

			U[] arr = new U[p0.Length];
			for (int i = 0; i < p0.Length; i++) arr[i] = p1(p0[i], i);
			return arr;
		}
		/// <summary>
		/// Always returns a new array one longer than the input, e.g. [b, c] with a gives [a, b,
		/// c]; the input is never modified.
		/// </summary>
		public static T[] PrependItem<T>(this T[] p0, T p1)
		{
			if (p0 == null) throw new ArgumentNullException(nameof(p0));
			if (p0.Length == 0) return new[] { p1 };

			T[] arr = new T[p0.Length + 1];
			arr[0] = p1;
			Array.Copy(p0, 0, arr, 1, p0.Length);
			return arr;
		}
	}
}
