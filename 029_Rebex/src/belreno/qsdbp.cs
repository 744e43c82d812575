/*
 * Long-based flags. eajni is 2^39 - 1 = 549755813887, the lowest 39 bits set, which covers every
 * named bit.
 */
using System;

namespace belreno
{
    [Flags]
    public enum qsdbp : long
    {
        bxnyu = 0,

        tmyzc = 1,

        saitx = 2,

        ronej = 4,

        dsgmd = 8,

        wagel = 16,

        zzpzs = 32,

        esqiw = 64,

        eajni = 549755813887L
    }
}
