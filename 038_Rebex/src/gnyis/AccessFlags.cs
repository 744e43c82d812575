/*
 * Bit flags for read, write, delete and share access, combined with OR.
 */
using System;

namespace gnyis
{
    [Flags]
    internal enum AccessFlags
    {
        None = 0,

        Read = 1,

        Write = 2,

        Delete = 4,

        Share = 8,
    }
}
