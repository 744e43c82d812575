/*
 * A byte-backed enum of sparse values from 0 to 113; 40 through 51 form one contiguous run.
 */
using Rebex.Net;

namespace ityul
{
    internal enum hveuu : byte
    {
        fmmot = 0,

        myeec = 10,

        rmhrm = 20,
        sfpms = 21,
        emsgv = 22,
        lioml = 30,
        wjtro = 40,
        eukto = 41,
        lyeft = 42,
        teaes = 43,
        zptoj = 44,
        mwubw = 45,
        kbmen = 46,
        qtbwn = 47,
        aiaeb = 48,
        unkfz = 49,
        aqget = 50,
        ygpke = 51,
        gjnum = 60,
        cegvx = 70,
        ubili = 71,
        kgazh = 80,
        diyka = 90,
        jwuvw = 100,
        /// <summary>
        /// 113 is the largest value; a byte allows values up to 255.
        /// </summary>
        tpddm = 113
    }
}
