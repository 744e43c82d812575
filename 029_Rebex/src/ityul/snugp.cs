/*
 * A flags enum where pwxak (0x30) contains nsfwk (0x10) and zmtvs (0x300) contains hwvmj (0x100).
 */
namespace ityul
{
    using System;

    [Flags]
    internal enum snugp : int
    {
        xazms = 0x00000001,
        neovw = 0x00000002,
        nsfwk = 0x00000010,
        pwxak = 0x00000030,
        hwvmj = 0x00000100,
        zmtvs = 0x00000300
    }
}
