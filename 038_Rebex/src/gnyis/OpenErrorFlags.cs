/*
 * Open error flags; None is zero and Internal is bit 0.
 */
using System;

namespace gnyis
{
    [Flags]
    internal enum OpenErrorFlags
    {
        None = 0,

        Internal = 1,
    }
}
