/*
 * Two-byte signature scheme codes backed by ushort; values are neither contiguous nor declared in
 * numeric order, so casting an arbitrary ushort can yield an unnamed value.
 */
namespace fenronix
{
    internal enum TlsSignatureScheme : ushort
    {
        zustf = 0,
        ctxwf = 1025,
        llnlx = 1281,
        tnkub = 1537,
        ziqur = 1027,
        wcbor = 1283,
        peknk = 1539,
        snyhn = 2052,
        mrjwk = 2053,
        rsmil = 2054,
        aktsj = 2055,
        qezaa = 2056,
        vuyxl = 2057,
        obkmu = 2058,
        aytco = 2059,
        axopx = 2308,
        dhrlf = 2309,
        ngvur = 2310,
        icfdh = 513,
        fqhbw = 515,
        hpjev = 2074,
        sfapj = 2075,
        ikpwn = 2076,
    }
}
