/*
 * Bit flags for requested access; ReadWrite (3) equals Read | Write, so HasFlag(Read) is true for
 * it.
 */
using System;

namespace gejbz
{
    [Flags]
    internal enum AccessMode
    {
        Read = 1,
        Write = 2,
        ReadWrite = 3,
    }
}
