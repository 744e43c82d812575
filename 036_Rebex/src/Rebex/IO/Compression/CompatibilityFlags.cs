/*
 * Combinable level flags where each level includes lower bits, e.g. Standard = Basic | Extended (1
 * | 2 = 3).
 */
using System;

namespace Rebex.IO.Compression
{
    [Flags]
    internal enum CompatibilityFlags : int
    {
        Basic = 1,
        Extended = 2,
        Standard = 3,
        Enhanced = 7,
        Full = 15,
        LargeFiles = 256,
        UnicodeNames = 16384
    }
}
