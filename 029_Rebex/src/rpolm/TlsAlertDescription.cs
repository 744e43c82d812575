/*
 * Byte-backed so that one received byte casts straight to a member; the numeric values follow the
 * TLS alert description codes.
 */
namespace rpolm
{
    internal enum TlsAlertDescription : byte
    {
        /// <summary>
        /// Zero is named, so default(TlsAlertDescription) equals ihoqu rather than an unnamed
        /// value.
        /// </summary>
        ihoqu = 0,
        lopdx = 10,
        dninm = 20,
        pkils = 21,
        hzefr = 22,
        pkxsx = 30,
        dmpza = 40,
        nmtai = 41,
        endup = 42,
        oafwn = 43,
        zeagd = 44,
        tslyu = 45,
        xmfxr = 46,
        nkvlp = 47,
        srcvz = 48,
        expqe = 49,
        maipz = 50,
        equru = 51,
        ebame = 60,
        cqzpa = 70,
        fhduv = 71,
        hjcpn = 80,
        ucvsd = 90,
        dwlgi = 100,
        arpvj = 113
    }
}
