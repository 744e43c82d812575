/*
 * A ushort-backed enum mixing decimal and hex literals: 1025 is 0x0401, 1281 is 0x0501, 2058 is
 * 0x080A and 513 is 0x0201.
 */
using Rebex.Net;
using Rebex.Net.Tls13;

namespace ityul
{
    internal enum taecy : ushort
    {
        bgqxt = 0,
        aojvx = 1025,
        ggbcr = 1281,
        hqyse = 1537,
        awgdt = 1027,
        wggep = 1283,
        gymoz = 1539,
        bbwvq = 0x0804,
        cxnla = 0x0805,
        dtlih = 0x0806,
        avlnb = 0x0807,
        gtxay = 0x0808,
        mvoic = 0x0809,
        xjxja = 2058,
        ihnpp = 2059,

        /// <summary>
        /// 2308 is 0x0904 and 2310 is 0x0906, the same values as poakb.zonun and poakb.saokx.
        /// </summary>
        wkcdx = 2308,
        pwtua = 0x0905,
        upsvj = 2310,
        kswgr = 513,
        qkhqx = 515,
        gxfme = 2074,
        swqwj = 2075,
        kodjy = 2076
    }
}
