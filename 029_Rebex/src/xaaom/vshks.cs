/*
 * Bit flags that callers combine with OR.
 */
using System;

namespace xaaom
{
    [Flags]
    internal enum vshks : int
    {
        nshsv = 0,
        xehth = 1,
        hotaz = 2,
        mimpt = 4,
        leogw = 8,
        suuev = 16,
        /// <summary>
        /// 31 is 1|2|4|8|16, so every other flag is set.
        /// </summary>
        rluvc = 31
    }
}
