/*
 * Forty contiguous explicit values from 0 to 39, so a cast integer is named only when 0 through
 * 39; appending keeps existing values stable.
 */
namespace rpolm
{
    internal enum yklia
    {
        /// <summary>
        /// The zero member is the default of any unset yklia field.
        /// </summary>
        ccjib = 0,
        tvawv = 1,
        roweq = 2,
        ovlfm = 3,
        wplmw = 4,
        kpflx = 5,
        nicwt = 6,
        plgtq = 7,
        vlvzm = 8,
        baybz = 9,
        mhtel = 10,
        emwjc = 11,
        egpqb = 12,
        sfnud = 13,
        rcuba = 14,
        xnvva = 15,
        bltmd = 16,
        snens = 17,
        qwncf = 18,
        zbttx = 19,
        egevf = 20,
        sktij = 21,
        htycw = 22,
        zxdfq = 23,
        mcdxe = 24,
        rschr = 25,
        eoxbp = 26,
        ecwki = 27,
        mposj = 28,
        xtqcb = 29,
        vkipv = 30,
        xqxhs = 31,
        wfhsr = 32,
        socex = 33,
        fqmjx = 34,
        vjioe = 35,
        dkhto = 36,
        dbptz = 37,
        hkyay = 38,
        wglex = 39
    }
}
