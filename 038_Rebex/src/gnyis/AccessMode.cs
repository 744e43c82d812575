/*
 * Read and write access bits; ReadWrite is 1 | 2 = 3, both bits.
 */
using System;

namespace gnyis
{
    [Flags]
    internal enum AccessMode
    {
        Read = 1,

        Write = 2,

        ReadWrite = 3,
    }
}
