/*
 * Flags enum with None as zero and a single Set bit.
 */
using System;

namespace jidgw
{
    [Flags]
    internal enum StateFlags
    {
        None = 0,
        Set = 1
    }
}
