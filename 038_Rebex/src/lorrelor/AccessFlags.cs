/*
 * Bit flags for access modes, where ReadWrite (0x3) is Read and Write combined.
 */
using System;

namespace lorrelor
{
    [Flags]
    internal enum AccessFlags
    {
        Read = 0x1,

        Write = 0x2,

        ReadWrite = 0x3,
    }
}
