/*
 * Flags; bxuwn (48) is 16|32 and bimul (768) is 256|512, so each one holds an unnamed bit.
 */
using System;

namespace xaaom
{
    [Flags]
    internal enum zuwoz : int
    {
        ottpn = 1,
        rlblj = 2,
        zroai = 16,
        bxuwn = 48,
        sbhws = 256,
        bimul = 768
    }
}
