/*
 * Forty contiguous values, 0 to 39, declared in ascending order, so each member's value equals its
 * position; itowt is the default.
 */
namespace fenronix
{
    internal enum rcfqq
    {
        /// <summary>
        /// Values are explicit, so reordering lines keeps the numbers, but any new member needs an
        /// unused number.
        /// </summary>
        itowt = 0,
        zfplx = 1,
        epzhu = 2,
        dtnwd = 3,
        ndzvk = 4,
        puwmw = 5,
        whwmx = 6,
        ivjgi = 7,
        cmbdl = 8,
        skpfv = 9,
        pvsnb = 10,
        fxolw = 11,
        bmvxe = 12,
        ybvrp = 13,
        jwtah = 14,
        noixn = 15,
        vqiys = 16,
        pwgir = 17,
        fysuz = 18,
        mfqot = 19,
        czbsf = 20,
        kkfkc = 21,
        bnoci = 22,
        uvysp = 23,
        khwna = 24,
        oqhkk = 25,
        zgbcg = 26,
        btfzh = 27,
        wpdih = 28,
        slnhq = 29,
        jwgut = 30,
        gnafc = 31,
        ynfnh = 32,
        cccmk = 33,
        ugtvi = 34,
        ukepy = 35,
        jtihp = 36,
        wmydx = 37,
        ecxhr = 38,
        bxvgi = 39,
    }
}
