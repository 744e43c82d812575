/*
 * Lists 16-bit signature scheme codes as a ushort enum; fvape is zero.
 */
namespace htzcw
{
    internal enum TlsSignatureScheme : ushort
    {
        fvape = 0x0000,

        ocezz = 1025,

        gbqje = 1281,

        fezvv = 1537,

        dxejg = 1027,

        qfieu = 1283,

        hvwhj = 1539,

        jxslp = 2055,

        ldszm = 2056,

        lytrf = 2308,

        ilsxv = 2309,

        kklxx = 2310,

        /// <summary>
        /// These three codes combine a high and low byte, so 2 &lt;&lt; 8 | 1 equals 0x0201.
        /// </summary>
        lddzj = 2 << 8 | 1,

        kwysu = 2 << 8 | 3,

        udolw = 2 << 8 | 2,
    }
}
