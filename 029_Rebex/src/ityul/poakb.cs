/*
 * A ushort-backed enum whose non-zero values pair a high byte with a low byte, as in 0x401, 0x501
 * and 0x601. Many equal taecy members; for example, 0x401 is taecy.aojvx (1025).
 */
namespace ityul
{
    internal enum poakb : ushort
    {
        roxvd = 0x0,

        pqdlb = 0x401,

        zdbqq = 0x501,

        oydzi = 0x601,

        fhbzt = 0x403,

        rpgud = 0x503,

        qgcbo = 0x603,

        xqkdw = 0x807,

        mxegv = 0x808,

        zonun = 0x904,

        sqrht = 0x905,

        saokx = 0x906,

        xwxpd = 0x201,

        rzhhr = 0x203,

        kdsyf = 0x202
    }
}
