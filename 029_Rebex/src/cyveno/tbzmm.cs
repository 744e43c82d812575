/*
 * Flags enum backed by long. jdljs is zero, and sixteen members each hold one bit from 1 up to
 * 32768. jyjqb is a wider mask that includes every one of those bits, so testing against it
 * matches any of them.
 */
using System;

namespace cyveno
{
    [Flags]
    internal enum tbzmm : long
    {
        #region Dependencies

        jdljs = 0,
        rmcsq = 1L,
        rzqxk = 2L,
        wtywl = 4L,
        qlmui = 8L,
        tktlj = 16L,
        glgwz = 32L,
        ietan = 64L,
        vnfts = 128L,
        ijhqh = 256L,
        hwmwg = 512L,
        xqqby = 1024L,
        gsrij = 2048L,
        gstyc = 4096L,
        rzxiq = 8192L,
        cgscz = 16384L,
        kccdb = 32768L,
        jyjqb = 0xFFFFFFFFFFFFFL

        #endregion
    }
}
