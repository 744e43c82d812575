/*
 * Bit flags made of eight single bits from 0x1 to 0x80 plus 0x8000, combinable with bitwise OR.
 */
using System;

namespace xaaom;

[Flags]
internal enum dznfm
{
    fyiag = 0x80,

    qzrhl = 0x40,

    askwx = 0x20,

    zfhvz = 0x10,

    phcka = 0x8,

    rrmyi = 0x4,

    kzekp = 0x2,

    sovyg = 0x1,

    yliuv = 0x8000
}
