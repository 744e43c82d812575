/*
 * File attribute bits, where All ORs the six together: 0x1+0x2+0x4+0x20+0x200+0x400 = 0x627.
 */
using System;
namespace tvxml
{
    [Flags]
    internal enum FileAttributeFlags
    {
        ReadOnly = 0x1,
        Hidden = 0x2,
        System = 0x4,
        Archive = 0x20,
        Sparse = 0x200,
        ReparsePoint = 0x400,
        All = (ReadOnly | Hidden | System | Archive | Sparse | ReparsePoint)
    }
}
