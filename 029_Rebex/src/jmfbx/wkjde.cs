/*
 * Int enumeration of 40 consecutive members, 0 through 39, with no gaps and no shared values.
 */
namespace jmfbx
{
    internal enum wkjde : int
    {
        /// <summary>
        /// Zero is named, so default(wkjde) is fhzdi.
        /// </summary>
        fhzdi = 0,
        vbbfj = 1,
        rlzqi = 2,
        jjfge = 3,
        pomum = 4,
        jmrbz = 5,
        mgmvj = 6,
        chlgj = 7,
        aplni = 8,
        zwlsz = 9,
        hpsoo = 10,
        pomcb = 11,
        wjszu = 12,
        njatw = 13,
        yoegp = 14,
        vsenb = 15,
        ihjbe = 16,
        hynbp = 17,
        ycurz = 18,
        rmujy = 19,
        zwiae = 20,
        furfx = 21,
        xcntj = 22,
        lmdtk = 23,
        kowxe = 24,
        teddq = 25,
        ryqrg = 26,
        ysdoz = 27,
        uoikd = 28,
        uyiie = 29,
        ubitk = 30,
        nbsyy = 31,
        ipwav = 32,
        pmoom = 33,
        truis = 34,
        wsyii = 35,
        ezurl = 36,
        fzrhy = 37,
        ugeix = 38,
        /// <summary>
        /// The highest value is 39; casting a larger int still compiles but yields a value with no
        /// name.
        /// </summary>
        fabvd = 39,
    }
}
