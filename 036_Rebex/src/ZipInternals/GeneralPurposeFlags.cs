/*
 * Combinable bit flags marking encryption, two compression options and use of a data descriptor.
 */
using System;



namespace ZipInternals
{
    [Flags]
    internal enum GeneralPurposeFlags
    {
        Encrypted = 1 << 0,

        CompressionOption1 = 1 << 1,

        CompressionOption2 = 1 << 2,

        DataDescriptor = 1 << 3
    }
}
