/*
 * Flags enum with bits 1, 2, 4 and 8; hekwo is 15, which is all four bits together.
 */
using System;

namespace belreno
{
    [Flags]
    public enum nhqjb
    {
        uwnda = 0,

        rbjxn = 1,

        cpyuc = 2,

        cvldx = 4,

        dkpkz = 8,

        hekwo = 15
    }
}
