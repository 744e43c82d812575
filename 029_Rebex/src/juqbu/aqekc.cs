/*
 * Public long-backed flags enum: zero, seven single bits from 1 to 64, and one wide mask.
 */
using System;

namespace juqbu
{
    [Flags]
    public enum aqekc : long
    {
        lghsp = 0L,
        dbwzm = 1L,
        wigdm = 2L,
        uzvko = 4L,
        vzebt = 8L,
        lptrn = 16L,
        lpfzf = 32L,
        tnafa = 64L,
        /// <summary>
        /// 549755813887 is 2^39 − 1, so bits 0 through 38 are all set, covering every flag above.
        /// </summary>
        xdwer = 549755813887L,
    }
}
