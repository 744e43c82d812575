/*
 * Flags enum in which jwrpw is 0, so HasFlag(jwrpw) is always true.
 */
using System;

namespace fenronix
{
    [Flags]
    internal enum qqsgz
    {
        jwrpw = 0,
        alslv = 1,
        vurgk = 2,
        spimj = 4,
    }
}
