using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace irekm
{
    /// <summary>
    /// Provides extension methods mapping cipher <see cref="KeySizes"/> to actual <see cref="int">Key Sizes.</see>
    /// </summary>
    internal static class ghzeh
    {
        /// <summary>
        /// Gets the concrete key sizes given <see cref="KeySizes"/>.
        /// </summary>
        /// <param name="sizes">Details about valid key sizes.</param>
        /// <returns>Produces consecutive values starting with <see cref="KeySizes.MinSize"/>
        /// and ending with <see cref="KeySizes.MaxSize"/>, stepping by <see cref="KeySizes.SkipSize"/>.
        /// </returns>
        public static IEnumerable<int> keggy(this KeySizes sizes)
        {
            // Guarded eagerly inside the iterator, so it only throws once enumeration starts.
            if (sizes == null)
            {
                throw new ArgumentNullException(bd.bt(7989));
            }

            // Example: MinSize 128, MaxSize 256, SkipSize 64 yields 128, 192, 256.
            for (int size = sizes.MinSize; size <= sizes.MaxSize; size += sizes.SkipSize)
            {
                yield return size;

                // With a step of zero or less the loop would never advance, so only MinSize is
                // yielded.
                if (sizes.SkipSize <= 0)
                {
                    yield break;
                }
            }
        }

        /// <summary>
        /// Gets all concrete key sizes given multiple <see cref="KeySizes"/>.
        /// </summary>
        /// <param name="key">Multiple key sizes.</param>
        /// <returns>Produces concrete key sizes, merging all of the supplied <see cref="KeySizes">details.</see></returns>
        public static IEnumerable<int> hshko(this IEnumerable<KeySizes> key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(bd.bt(7960));
            }

            // Sizes are concatenated in order; duplicates across ranges are kept.
            return key.SelectMany(keggy);
        }
    }
}
