/*
 * Seven feature bits, each a distinct power of two, so any subset fits in one value no larger than
 * 0x7F.
 */
using System;

namespace swhhl
{
    [Flags]
    internal enum TerminalFeatures
    {
        First = 0x01,
        Second = 0x02,
        Third = 0x04,
        Fourth = 0x08,
        Fifth = 0x10,
        Sixth = 0x20,
        Seventh = 0x40
    }
}
