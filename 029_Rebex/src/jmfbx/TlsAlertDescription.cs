/*
 * Byte-backed enumeration of alert description codes. The byte base type keeps every value between
 * 0 and 255.
 */
namespace jmfbx
{
    internal enum TlsAlertDescription : byte
    {
        /// <summary>
        /// Zero is named, so a field of this type that was never assigned reads as this member.
        /// </summary>
        pixne = 0,
        cxzsh = 10,
        isppc = 20,
        amkuo = 22,
        otjxu = 40,
        rtrfi = 42,
        fsbif = 43,
        lqhcx = 44,
        ljqzu = 45,
        ymlyl = 46,
        vpgqt = 47,
        bogkg = 48,
        laplb = 49,
        oszqq = 50,
        lnuth = 51,
        oqwrn = 70,
        hibhg = 71,
        pluky = 80,
        szbpo = 86,
        jozbv = 90,
        rqefy = 109,
        fhfyg = 110,
        qxnro = 112,
        tsxjb = 113,
        dwaiy = 115,
        xjpze = 116,
        yhevi = 120,
    }
}
