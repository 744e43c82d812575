/*
 * Bit flags held in a 16-bit field; members combine by OR, so Encrypted with DataDescriptor gives
 * 9.
 */
using System;

namespace gdcso
{
    [Flags]
    enum GeneralPurposeFlags : ushort
    {
        Encrypted = 1,
        CompressionOption1 = 2,
        CompressionOption2 = 4,
        DataDescriptor = 8,
        EnhancedDeflating = 16,
        PatchedData = 32,
        StrongEncryption = 64,
        Utf8 = 2048,
        MaskedLocalHeader = 8192
    }
}
