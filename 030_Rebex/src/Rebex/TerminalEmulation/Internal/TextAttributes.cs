/*
 * Defines text style bits; each is a distinct power of two, so several styles combine into one
 * value.
 */
using System;

namespace Rebex.TerminalEmulation.Internal
{
    [Flags]
    internal enum TextAttributes
    {
        None = 0,
        Bold = 1,
        Underline = 2,
        Blink = 4,
        Inverse = 8,
        Invisible = 0x10,
        Dim = 0x20
    }
}
