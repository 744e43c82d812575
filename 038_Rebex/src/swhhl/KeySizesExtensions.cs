/*
 * Expands KeySizes ranges into the individual sizes they allow.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace swhhl
{
	[nrxir]
	internal static class KeySizesExtensions
	{
		[nrxir]
		public static IEnumerable<int> EnumerateSizes(KeySizes keySizes)
		{
			// This is an iterator, so the null check runs on first enumeration rather than at the
			// call. EnumerateAllSizes checks eagerly.
			if (keySizes == null)
			{
				throw new System.ArgumentNullException("keySizes");
			}

			// A non-positive step would never advance, so only MinSize is yielded, and nothing
			// when MinSize exceeds MaxSize.
			if (keySizes.SkipSize <= 0)
			{
				if (keySizes.MinSize <= keySizes.MaxSize)
				{
					yield return keySizes.MinSize;
				}
				yield break;
			}

			// Min 512, Max 1024 and step 256 yield 512, 768 and 1024.
			for (int size = keySizes.MinSize; size <= keySizes.MaxSize; size += keySizes.SkipSize)
			{
				yield return size;
			}
		}

		[nrxir]
		public static IEnumerable<int> EnumerateAllSizes(IEnumerable<KeySizes> keySizesCollection)
		{
			if (keySizesCollection == null)
			{
				throw new System.ArgumentNullException("keySizesCollection");
			}
			return yzjwh.iqbgr<KeySizes, int>(keySizesCollection, new kgbsq<KeySizes, IEnumerable<int>>(EnumerateSizes));
		}
	}
}
