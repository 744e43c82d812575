/*
 * Bit flags naming node information items, each member a single power of two.
 */
using System;

namespace gejbz
{
    [Flags]
    internal enum NodeInfoFlags
    {
        Size = 1,
        Owner = 2,
        Permissions = 4,
        AccessTime = 8,
        CreationTime = 16,
        ModificationTime = 32,
        Acl = 64,
        OwnerGroup = 128,
        SubsecondTimes = 256,
        Bits = 512,
        AllocationSize = 1024,
        TextHint = 2048,
        MimeType = 4096,
        LinkCount = 8192,
        UntranslatedName = 16384,
        /// <summary>
        /// Bit 32768 is skipped between UntranslatedName (16384) and ChangeTime (65536).
        /// </summary>
        ChangeTime = 65536,
        Hidden = 131072,
        ReadOnly = 262144,
        System = 524288,
        Archive = 1048576,
        Symlink = 2097152,
        Directory = 4194304,
        Device = 8388608,
        /// <summary>
        /// Bit 16777216 is skipped between Device and Encrypted.
        /// </summary>
        Encrypted = 33554432,
        Compressed = 67108864,
    }
}
