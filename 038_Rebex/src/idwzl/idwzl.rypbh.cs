/*
 * Expands KeySizes ranges into the individual sizes they allow, either for one range or flattened
 * across a collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace idwzl
{
	internal static class rypbh
	{
		public static IEnumerable<int> uxtbd(this KeySizes keySizes)
		{
			if (keySizes == null) throw new ArgumentNullException("keySizes");
			// Min 512, Max 1024 and Skip 256 yield 512, 768 and 1024; a MinSize above MaxSize
			// yields nothing. Because this is an iterator, the null check runs only when
			// enumeration starts, unlike the eager check in hgffr.
			for (int size = keySizes.MinSize; size <= keySizes.MaxSize; size = size + keySizes.SkipSize)
			{
				yield return size;
				// A zero or negative step would never advance, so in that case only MinSize is
				// produced.
				if (keySizes.SkipSize <= 0) yield break;
			}
		}

		public static IEnumerable<int> hgffr(this IEnumerable<KeySizes> keySizesCollection)
		{
			if (keySizesCollection == null) throw new ArgumentNullException("keySizesCollection");
			return ((IEnumerable<int>)keySizesCollection.SelectMany((KeySizes keySizes) => keySizes.uxtbd()));
		}
	}
}
