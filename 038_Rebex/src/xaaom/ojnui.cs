/*
 * Flags in which fatjk is 0x3 and tgfcq is 0x5; both include the 0x1 bit of tvfyi.
 */
using System;

namespace xaaom;

[Flags]
internal enum ojnui
{
    bkmya = 0,

    tvfyi = 1,

    fatjk = 0x3,

    tgfcq = 0x5
}
