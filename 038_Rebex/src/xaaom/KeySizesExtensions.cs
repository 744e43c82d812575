/*
 * Expands KeySizes ranges into the individual bit sizes they allow, either one range at a time or
 * flattened across a collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace xaaom;

internal static class KeySizesExtensions {
  /// <summary>
  /// Enumerates legal key sizes in bits.
  /// </summary>
  public static IEnumerable<int> EnumerateLegalKeySizes(this KeySizes keySizes) {
    if (keySizes == null)
      throw new ArgumentNullException(nameof(keySizes));
    for (int k = keySizes.MinSize; k <= keySizes.MaxSize; k += keySizes.SkipSize) {
      yield return k;
      // A zero or negative step would never advance k, so only MinSize is yielded; for example,
      // min 256, max 256, skip 0 gives just 256. If MinSize exceeds MaxSize, nothing is yielded.
      if (keySizes.SkipSize <= 0)
        yield break;
    }
  }

  /// <summary>
  /// Enumerates legal key sizes in bits.
  /// </summary>
  public static IEnumerable<int> EnumerateAllLegalKeySizes(
    this IEnumerable<KeySizes> keySizesCollection) {
    if (keySizesCollection == null)
      throw new ArgumentNullException(nameof(keySizesCollection));

    return keySizesCollection.SelectMany(EnumerateLegalKeySizes);
  }
}
