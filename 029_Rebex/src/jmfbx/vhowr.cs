/*
 * Int enumeration numbered 1 through 15 with no zero member, so default(vhowr) matches no named
 * value.
 */
namespace jmfbx
{
    internal enum vhowr : int
    {
        wtxlc = 1,
        djxnr = 2,
        gioqk = 3,
        yyamq = 4,
        rionk = 5,
        wjoam = 6,
        ugxiy = 7,
        gwwuz = 8,
        tmotl = 9,
        ppoan = 10,
        qylbb = 11,
        qrjjh = 12,
        ocnns = 13,
        mgxip = 14,
        oumzt = 15,
    }
}
