/*
 * FlushAndShutdown (3) and FlushAndClose (5) both contain Flush (1); bits 2 and 4 have no names of
 * their own.
 */
using System;

namespace gejbz
{
    [Flags]
    internal enum SendFlags
    {
        None = 0,
        Flush = 1,
        FlushAndShutdown = 3,
        FlushAndClose = 5,
    }
}
