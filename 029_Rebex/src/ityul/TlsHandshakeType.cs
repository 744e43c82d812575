/*
 * A byte-backed enum whose members are not listed in numeric order: sfwqa comes after meqni (24),
 * and 111 through 118 then form one contiguous run.
 */
namespace ityul
{
    internal enum TlsHandshakeType : byte
    {
        /// <summary>
        /// egwjh is 0, so it is the value of default(TlsHandshakeType) and of any unassigned field
        /// of this type.
        /// </summary>
        egwjh = 0,
        cncor = 1,
        bfulp = 2,
        naccq = 4,
        dcnah = 5,
        nshie = 8,
        wrnvo = 11,
        jyfdc = 13,
        lvund = 15,
        rpxrw = 20,
        meqni = 24,
        sfwqa = 254, // 0xfe
        msgse = 111, // 0x6f

        jsvjs = 112, // 0x70
        gxkim = 113, // 0x71
        xdrwo = 114, // 0x72
        lshpy = 115, // 0x73
        oqgnr = 116, // 0x74
        dehxt = 117, // 0x75
        zxmai = 118, // 0x76
    }
}
