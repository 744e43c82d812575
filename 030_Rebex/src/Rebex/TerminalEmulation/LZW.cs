/*
 * Flags enum in which J (7) is the union of R (1), I (2) and A (4).
 */
using System;

namespace Rebex.TerminalEmulation
{
    [Flags]
    internal enum LZW
    {
        B = 0,

        R = 1,
        I = 2,
        A = 4,
        J = 7,
    }
}
