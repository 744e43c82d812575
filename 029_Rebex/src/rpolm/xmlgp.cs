/*
 * Twenty contiguous values from 0 to 19, so a cast integer is named only if it is 0 through 19.
 */
namespace rpolm
{
    internal enum xmlgp
    {
        /// <summary>
        /// zyzei is the default of an unset field.
        /// </summary>
        zyzei = 0,
        xttvl = 1,
        uiiam = 2,
        kpiwd = 3,
        xpuli = 4,
        zqpkr = 5,
        huixt = 6,
        bbyxt = 7,
        gpxin = 8,
        fzamg = 9,
        gmpqc = 10,
        msxud = 11,
        pjafs = 12,
        tqfxi = 13,
        pqwtl = 14,
        aaucv = 15,
        jdslr = 16,
        zfmxh = 17,
        xwrun = 18,
        behtx = 19
    }
}
