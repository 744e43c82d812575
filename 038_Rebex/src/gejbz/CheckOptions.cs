/*
 * Combinable Ignore* flags; None (0) sets no bit and each other member is a distinct power of two.
 */
using System;

namespace gejbz
{
    [Flags]
    internal enum CheckOptions
    {
        None = 0,
        IgnoreTime = 1,
        IgnoreUsage = 2,
        IgnoreName = 4,
        IgnoreRevocation = 8,
    }
}
