/*
 * Bit flags classifying configuration entries; each member occupies its own single bit, so several
 * can be combined on one entry.
 */
using System;

namespace lorrelor
{
    [Flags]
    internal enum ConfigEntryFlags
    {
        Unknown = 0x80,

        Blank = 0x40,

        Comment = 0x20,

        Continuation = 0x10,

        Sufficient = 0x8,

        Ldap = 0x4,

        PasswordFile = 0x2,

        FileSystem = 0x1,

        Reserved = 0x8000,
    }
}
