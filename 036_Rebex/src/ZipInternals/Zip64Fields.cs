/*
 * Combinable flags for 64-bit fields; All contains SizesAndOffset and Sizes, while Forced and
 * CentralOnly are separate bits outside All.
 */
using System;

namespace ZipInternals
{
    [Flags]
    internal enum Zip64Fields
    {
        UncompressedSize = 1 << 0,

        CompressedSize = 1 << 1,

        Sizes = CompressedSize | UncompressedSize,

        SizesAndOffset = Sizes | (1 << 2),

        All = SizesAndOffset | (1 << 3),

        Forced = 1 << 8,

        CentralOnly = 1 << 14,
    }
}
