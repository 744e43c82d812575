#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex
{
	/// <summary>
	/// Helper methods for concatenating array of byte arrays into a single, larger array.
	/// </summary>
	internal static class ByteArrayConcatHelpers
	{
		// faster version, when we know that no source array is null
		internal static T[] Concat<T>(this T[][] sourceArrays)
		{
			// A null outer array throws here, but a null element throws from the Sum below. Use
			// ConcatWithNullCheck when elements may be null.
			if(sourceArrays == null)
				throw new ArgumentNullException(nameof(sourceArrays));

			// The total length is computed first so the result is allocated only once. For
			// example, lengths 2, 0 and 3 give a 5-element array.
			int count = sourceArrays.Sum(ar => ar.Length);
			var result = new T[count];

			int resultIndex = 0;
			foreach (var sourceArray in sourceArrays)
			{
				foreach (var sourceByte in sourceArray)
				{
					result[resultIndex++] = sourceByte;
				}
			}

			return result;
		}

		internal static T[] ConcatWithNullCheck<T>(this T[][] sourceArrays)
		{
			if (sourceArrays == null)
				throw new ArgumentNullException(nameof(sourceArrays));

			// Null elements count as zero length and are skipped in the loop, so {a, null, b}
			// yields the items of a followed by those of b.
			int count = sourceArrays.Sum(ar => ar?.Length ?? 0);
			var result = new T[count];

			int resultIndex = 0;
			foreach (var sourceArray in sourceArrays.Where(ar => ar != null))
			{
				foreach (var sourceByte in sourceArray!)
				{
					result[resultIndex++] = sourceByte;
				}
			}

			return result;
		}

		/// <summary>
		/// Empty array if <paramref name="sourceArray"/> is null; <paramref name="sourceArray"/> otherwise.
		/// </summary>
		/// <returns><c>sourceArray</c> if it is not null; empty array otherwise.</returns>
		internal static T[] EmptyOrOriginal<T>(this T[]? sourceArray) =>
			sourceArray is null
				? Array.Empty<T>()
				: sourceArray;

		/// <summary>
		/// Null if <paramref name="sourceArray"/> is null or empty; <paramref name="sourceArray"/> otherwise.
		/// </summary>
		internal static T[]? NullIfEmpty<T>(this T[]? sourceArray) =>
			sourceArray is null || sourceArray.Length == 0
				? null
				: sourceArray;

		/// <summary>
		/// Transforms (maps) the <paramref name="sourceArray"/> with a given transformer.
		/// </summary>
		/// <param name="sourceArray">Source array to be transformed.</param>
		/// <param name="transformer">Mapping function.</param>
		internal static TResult[] Transform<TSource, TResult>(this TSource[] sourceArray, Func<TSource, TResult> transformer)
		{
			// Unlike Map, a null source yields an empty array instead of throwing.
			if (sourceArray is null)
				return Array.Empty<TResult>();
			return Map(sourceArray, transformer);
		}

		internal static TResult[] Map<TSource, TResult>(this TSource[] sourceArray, Func<TSource, TResult> transformer)
		{
			if (sourceArray is null)
				throw new ArgumentNullException(nameof(sourceArray));

			// Empty input returns the shared empty array rather than allocating a new one.
			if (sourceArray.Length == 0)
				return Array.Empty<TResult>();

			TResult[] result = new TResult[sourceArray.Length];
			for (int arrayIndex = 0; arrayIndex < sourceArray.Length; arrayIndex++)
				result[arrayIndex] = transformer(sourceArray[arrayIndex]);

			return result;
		}

		/// <summary>
		/// The transformer also receives each element's index, starting at 0.
		/// </summary>
		internal static TResult[] Map<TSource, TResult>(this TSource[] sourceArray, Func<TSource, int, TResult> transformer)
		{
			if (sourceArray is null)
				throw new ArgumentNullException(nameof(sourceArray));

			if (sourceArray.Length == 0)
				return Array.Empty<TResult>();

			TResult[] result = new TResult[sourceArray.Length];
			for (int arrayIndex = 0; arrayIndex < sourceArray.Length; arrayIndex++)
				result[arrayIndex] = transformer(sourceArray[arrayIndex], arrayIndex);

			return result;
		}

		/// <summary>
		/// Returns the index of the first item in <paramref name="sourceArray"/> for which <paramref name="predicate"/> returns true,
		/// or <c>-1</c> if such an element does not exist.
		/// </summary>
		internal static int IndexOf<TSource>(this IEnumerable<TSource> sourceArray, Predicate<TSource> predicate)
		{
			// Positions follow enumeration order. The method returns -1 when nothing matches,
			// including for an empty sequence.
			int result = 0;
			foreach (var item in sourceArray)
			{
				if (predicate(item))
					return result;

				result++;
			}

			return -1;
		}
	}
}
