/*
 * Flag set of storage capabilities; All, 127, is the union of the seven single flags.
 */
using System;
using Rebex.IO;

namespace Rebex.Net.Protocols
{
    [Flags]
    internal enum StorageCapabilities : uint
    {
        Create = 1u,
        GetInfo = 2u,
        SetInfo = 4u,
        Copy = 8u,
        Rename = 16u,
        Resume = 32u,
        AutoResume = 64u,
        All = 127u,
    }
}
