/*
 * Two-byte enumeration of signature scheme identifiers, with zero as the default member.
 */
namespace jmfbx
{
    internal enum TlsSignatureScheme : ushort
    {
        isesk = 0,
        /// <summary>
        /// Each value splits into a high and a low byte: 1025 is 0x0401, 1281 is 0x0501 and 1537 is
        /// 0x0601.
        /// </summary>
        kbiwq = 1025,
        xhynf = 1281,
        xjqkd = 1537,
        uwgrc = 1027,
        mlpzq = 1283,
        eobnk = 1539,
        fmwce = 2052,
        uthxh = 2053,
        hgwgb = 2054,
        vptfj = 2055,
        krecg = 2056,
        mcpwe = 2057,
        elhdu = 2058,
        qxvtp = 2059,
        ndqgn = 2308,
        drrbp = 2309,
        esoms = 2310,
        nsaoo = 513,
        wbqcv = 515,
        xxzfc = 2074,
        yxxhu = 2075,
        wcegr = 2076,
    }
}
