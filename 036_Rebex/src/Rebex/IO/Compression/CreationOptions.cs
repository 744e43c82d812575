/*
 * Four single-bit flags (1, 2, 4, 8) that can be combined with bitwise OR.
 */
using System;

namespace Rebex.IO.Compression
{
    [Flags]
    internal enum CreationOptions : int
    {
        Option1 = 1,
        Option2 = 2,
        Option3 = 4,
        Option4 = 8
    }
}
