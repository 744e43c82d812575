/*
 * Defines a bit-flag enumeration of single-bit values with a few preset combinations, and a
 * byte-sized enumeration of three values.
 */
using System;

namespace Rebex.Compression
{
    [Flags]
    internal enum CompressionFlags
    {
        Flag0 = (1 << 0),

        Flag1 = (1 << 1),

        Flag2 = (1 << 2),

        Flag3 = (1 << 3),

        Flag4 = (1 << 4),

        Flag5 = (1 << 5),

        Flag6 = (1 << 6),

        Flag7 = (1 << 7),

        Flag8 = (1 << 8),

        Flag9 = (1 << 9),

        Flag10 = (1 << 10),

        Flag15 = (1 << 15),

        /// <summary>
        /// Worked as bits: 33 = Flag0 + Flag5 (1 + 32), 65 = 1 + 64, 97 = 1 + 32 + 64, 193 = 1 + 64
        /// + 128.
        /// </summary>
        Combination33 = 33,

        Combination65 = 65,

        Combination97 = 97,

        Combination193 = 193,

        /// <summary>
        /// 1052 = Flag2 + Flag3 + Flag4 + Flag10 (4 + 8 + 16 + 1024).
        /// </summary>
        Combination1052 = 1052,
    }

    /// <summary>
    /// Stored as a byte, so its members take the implicit values 0, 1 and 2.
    /// </summary>
    internal enum CompressionVariant : byte
    {
        Variant0,
        Variant1,
        Variant2
    }
}
