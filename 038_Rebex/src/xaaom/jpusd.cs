/*
 * Bit flags. bksla is 0x6F, which is 0x40|0x20|0x8|0x4|0x2|0x1: every flag except qxksi.
 */
using System;
namespace xaaom;

[Flags]
internal enum jpusd
{
    kqtsh = 0x1,

    dwxxb = 0x2,

    ahcsh = 0x4,

    ycsum = 0x8,

    qxksi = 0x10,

    sqhgp = 0x20,

    dvsko = 0x40,

    bksla = 0x6F
}
