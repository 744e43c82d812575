/*
 * Bit flags; aejsj is zero, so HasFlag(aejsj) is true for every value.
 */
using System;

namespace rpolm
{
    [Flags]
    internal enum ticna
    {
        aejsj = 0,
        fkdtg = 1,
        fdkyb = 2,
        hmust = 4
    }
}
