using System;

namespace Rebex.IO.Compression
{
        /// <summary>
        /// Each value is one bit of the 16-bit flag word, e.g. DataDescriptor is bit 3 (8) and
        /// Utf8Encoding is bit 11 (2048).
        /// </summary>
        [Flags]
        internal enum ZipFlags : ushort
        {
                Encrypted = 1,
                CompressionOption1 = 2,
                CompressionOption2 = 4,
                /// <summary>
                /// Flag set if data descriptor is present.
                /// </summary>
                DataDescriptor = 8,
                EnhancedDeflate = 16,
                PatchedData = 32,
                StrongEncryption = 64,
                /// <summary>
                /// Language encoding flag (EFS).
                /// </summary>
                Utf8Encoding = 2048,
                /// <summary>
                /// Used when encrypting the central directory to indicate selected data values in the local header are masked to hide their actual values.
                /// </summary>
                MaskedHeaderValues = 8192
        }
}
