/*
 * Bits of the 16-bit ZIP general-purpose field; for example 8 is bit 3 and 2048 is bit 11, which
 * marks UTF-8 entry names.
 */
using System;

namespace Rebex.IO.Compression
{
    [Flags]
    internal enum GeneralPurposeFlags : ushort
    {
        Encrypted = 1,
        CompressionOption1 = 2,
        CompressionOption2 = 4,
        DataDescriptor = 8,
        EnhancedDeflate = 16,
        PatchedData = 32,
        StrongEncryption = 64,
        Utf8Encoding = 2048,
        CentralDirectoryEncrypted = 8192
    }
}
