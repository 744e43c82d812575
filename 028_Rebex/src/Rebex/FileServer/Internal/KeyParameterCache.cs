/*
 * Stores key parameter sets by key size and hands them out on request. Sizes must be multiples of
 * 512 inside a configurable range between 512 and 4096. Each change to the range recomputes the
 * supported-size list, which GetSupportedSizes filters further. GetParameters cycles through the
 * sets already stored for a size and, when there are none, generates one and stores it. Add
 * imports a set to learn its size before filing it.
 */
using System;
using System.Collections.Generic;

namespace Rebex.FileServer.Internal
{
    public class KeyParameterCache
    {
        int minimumSize;
        int maximumSize;
        /// <summary>
        /// Maps a key size to every parameter set stored for it; a size gets a list only when
        /// something is first added at that size.
        /// </summary>
        Dictionary<int, List<KeyParameters>> cache;
        int[] supportedSizes;
        /// <summary>
        /// One counter shared by all sizes and advanced on every cache hit, so lookups at different
        /// sizes move through their lists together.
        /// </summary>
        int nextIndex;

        public KeyParameterCache()
        {
            minimumSize = 512;
            maximumSize = 4096;
            cache = new Dictionary<int, List<KeyParameters>>();
            UpdateSupportedSizes();
        }

        public void SetSizeRange(int minimum, int maximum)
        {
            // Rejects a range that reaches below 512, goes above 4096 or is inverted; when it
            // throws, the stored range is left unchanged.
            if (minimum < 512)
                throw new System.InvalidOperationException(EncodedStrings.Get(816));
            if (maximum > 4096)
                throw new System.InvalidOperationException(EncodedStrings.Get(816));
            if (maximum < minimum)
                throw new System.InvalidOperationException(EncodedStrings.Get(816));

            minimumSize = minimum;
            maximumSize = maximum;
            UpdateSupportedSizes();
        }

        public void GetSizeRange(out int minimum, out int maximum)
        {
            minimum = minimumSize;
            maximum = maximumSize;
        }

        void UpdateSupportedSizes()
        {
            var sizes = new List<int>();
            // For a range of 1000 to 3000 this keeps 1024, 1536, 2048 and 2560.
            var candidates = new int[] { 512, 1024, 1536, 2048, 2560, 3072, 3584, 4096 };

            for (var i = 0; i < candidates.Length; i++)
            {
                var size = candidates[i];
                if (IsSupportedSize(size))
                    sizes.Add(size);
            }

            supportedSizes = sizes.ToArray();
        }

        public bool IsSupportedSize(int size)
        {
            // Masking with 511 keeps the remainder modulo 512, so only multiples of 512 pass: 1536
            // & 511 is 0, while 1000 & 511 is 488.
            if ((size & 511) != 0)
                return false;

            if (size < minimumSize) return false;
            if (size > maximumSize) return false;
            return true;
        }

        public int[] GetSupportedSizes(int minimum, int maximum)
        {
            var sizes = new List<int>();

            // Starts from the precomputed list, so the result never contains a size outside the
            // configured range, whatever bounds the caller passes.
            for (var i = 0; i < supportedSizes.Length; i++)
            {
                var size = supportedSizes[i];
                if (size >= minimum && size <= maximum)
                    sizes.Add(size);
            }

            return sizes.ToArray();
        }

        void ValidateSize(int size)
        {
            if ((size & 511) != 0)
                throw new System.InvalidOperationException(EncodedStrings.Get(808));
            if (size < minimumSize)
                throw new System.InvalidOperationException(EncodedStrings.Get(1252));
            if (size > maximumSize)
                throw new System.InvalidOperationException(EncodedStrings.Get(1238));
        }

        public KeyParameters GetParameters(int size)
        {
            ValidateSize(size);

            cache.TryGetValue(size, out var list);
            if (list != null)
                return list[nextIndex++ % list.Count];

            // On a miss the new set is stored through Add, so its list key is the size read back
            // from the imported key rather than the argument.
            var parameters = KeyFactory.Generate(size);
            Add(parameters);
            return parameters;
        }

        public void Clear()
        {
            cache.Clear();
        }

        public void Add(KeyParameters parameters)
        {
            using (var factory = new KeyFactory())
            {
                var keySize = 0;
                try
                {
                    // A set the factory cannot import is reported as InvalidOperationException,
                    // with the cryptographic error as its inner exception.
                    factory.Import(parameters);
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new InvalidOperationException(EncodedStrings.Get(1223), ex);
                }

                keySize = factory.KeySize;

                AddWithSize(parameters, keySize);
            }
        }

        internal void AddWithSize(KeyParameters parameters, int size)
        {
            ValidateSize(size);

            cache.TryGetValue(size, out var list);
            if (list == null)
            {
                list = new List<KeyParameters>();
                cache.Add(size, list);
            }

            list.Add(parameters);
        }
    }
}
