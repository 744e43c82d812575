/*
 * A byte-backed enum of sparse values from 0 to 120; 42 through 51 form a contiguous run, and 41
 * is absent.
 */
using Rebex.Net;

namespace ityul
{
    internal enum rzxuz : byte
    {
        jecqa = 0,
        kiagv = 10,
        rgzsp = 20,
        ttgly = 22,
        snixp = 40,
        mhinu = 42,
        sfqxv = 43,
        mcsvr = 44,
        cvwhv = 45,
        nicss = 46,
        kjbar = 47,
        cmokr = 48,
        frdju = 49,
        cwkzd = 50,
        jxjtb = 51,
        sprye = 70,
        qvubj = 71,
        lczua = 80,
        avqwn = 86,
        /// <summary>
        /// The values above 90 are 109, 110, 112, 113, 115, 116 and 120, which are not contiguous.
        /// </summary>
        bkche = 90,
        tltmy = 109,
        mwlhq = 110,
        lbjap = 112,
        jchab = 113,
        nuqlx = 115,
        gogej = 116,
        aoehi = 120
    }
}
