/*
 * Lookup flags; IgnoreCase is the only bit and None sets nothing.
 */
using System;

namespace gejbz
{
    [Flags]
    internal enum LookupOptions
    {
        None = 0,
        IgnoreCase = 1,
    }
}
