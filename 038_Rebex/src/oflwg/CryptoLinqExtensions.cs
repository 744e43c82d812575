using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Linq;


namespace oflwg
{
	internal static class CryptoLinqExtensions
	{
		/// <summary>
		/// Obtains an enumerable of key sizes between a given range (inclusive),
		/// with a given skip size.
		/// </summary>
		/// <param name="keySizes">
		/// The keySizes instance defining the ranges and skip size of the values.
		/// </param>
		/// <returns>An IEnumerable for the specified key sizes.</returns>
		public static IEnumerable<int> GetSizes(this KeySizes keySizes)
		{
			if (keySizes == null)
				throw new ArgumentNullException(nameof(keySizes));

			// With a non-positive skip only MinSize is yielded, stopping an endless loop.
			for (int i = keySizes.MinSize; i <= keySizes.MaxSize; i += keySizes.SkipSize)
			{
				yield return i;
				if (keySizes.SkipSize <= 0)
					yield break;
			}
		}

		public static IEnumerable<int> GetAllSizes(
			this IEnumerable<KeySizes> keySizesCollection)
		{
			if (keySizesCollection == null)
				throw new ArgumentNullException(nameof(keySizesCollection));

			// Ranges are concatenated in order, so the result may be unsorted or hold duplicates.
			return keySizesCollection.SelectMany(q => q.GetSizes());
		}
	}
}
