/*
 * Flags enum of six single-bit values from 1 to 32.
 */
using System;

namespace Rebex.TerminalEmulation
{
    [Flags]
    internal enum TZW
    {
        B = 1,
        R = 2,
        I = 4,
        A = 8,
        J = 16,

        C = 32,
    }
}
