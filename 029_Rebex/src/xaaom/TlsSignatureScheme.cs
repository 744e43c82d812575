/*
 * Named 16-bit codes held as ushort. Each value reads as a high and low byte; for example, 1025 is
 * 0x0401 and 2055 is 0x0807.
 */
namespace xaaom
{
    internal enum TlsSignatureScheme : ushort
    {
        /// <summary>
        /// Zero is the default, so an unset field reads as ibjev.
        /// </summary>
        ibjev = 0,
        cvkbp = 1025,
        lkjsr = 1281,
        rnvmn = 1537,
        jpjvr = 1027,
        pnakn = 1283,
        nkbaf = 1539,
        zrmzr = 2055,
        cthwq = 2056,
        parlt = 2308,
        dqyqs = 2309,
        ywkuz = 2310,
        tczgs = 513,
        rakyo = 515,
        dlnpl = 514
    }
}
