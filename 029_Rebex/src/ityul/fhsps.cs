/*
 * A flags enum of five single bits; rztqa is 31, which is all five combined (1|2|4|8|16).
 */
namespace ityul
{
    using System;

    [Flags]
    internal enum fhsps : int
    {
        nyhzo = 0,
        bjqam = 0x00000001,
        vfiks = 0x00000002,
        mnehl = 0x00000004,
        vsmvf = 0x00000008,
        bsota = 0x00000010,
        rztqa = 31 // 0x0000001f
    }
}
