/*
 * Flags with implicit values: gdpsi is 0, so HasFlag(gdpsi) is always true, and pymhs is 1.
 */
using System;

namespace fenronix
{
    [Flags]
    internal enum zkqqm
    {
        gdpsi,
        pymhs,
    }
}
