/*
 * File attribute bit flags; All is 1+2+4+32+512+1024 = 1575, every listed bit.
 */
using System;

namespace gnyis
{
    [Flags]
    internal enum FileAttributeFlags
    {
        ReadOnly = 1,

        Hidden = 2,

        System = 4,

        Archive = 32,

        Sparse = 512,

        ReparsePoint = 1024,

        All = 1575,
    }
}
