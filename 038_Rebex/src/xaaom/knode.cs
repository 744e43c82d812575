/*
 * Bit flags with lskdu as the empty set and four single bits.
 */
using System;
namespace xaaom;

[Flags]
internal enum knode
{
    lskdu = 0,

    gmqei = 0x1,

    xtkdu = 0x2,

    aybxb = 0x4,

    lpbtp = 0x8
}
