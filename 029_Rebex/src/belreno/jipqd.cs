/*
 * Flags enum with bits 1 to 16; sylkw is 24, which is unamw (8) OR cjabg (16).
 */
using System;

namespace belreno
{
    [Flags]
    public enum jipqd
    {
        xxwdg = 0,

        dipwy = 1,

        xyygo = 2,

        irgue = 4,

        unamw = 8,

        cjabg = 16,
        
        sylkw = 24,
    }
}
