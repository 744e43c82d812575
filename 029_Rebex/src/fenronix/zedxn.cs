/*
 * Ushort-backed sparse codes from 0 to 51 in ascending order; casting a value missing here, such
 * as 2, gives an unnamed member.
 */
namespace fenronix
{
    internal enum zedxn : ushort
    {
        yxjnw = 0,
        zxaiw = 1,
        ziwca = 5,
        ybsvv = 10,
        riisq = 13,
        dggyx = 14,
        cmyzj = 15,
        qdvus = 16,
        suidh = 18,
        wbhlm = 19,
        akfff = 20,
        ymifh = 21,
        hvgww = 41,
        wxpil = 42,
        fwxjh = 43,
        btili = 44,
        jwxef = 45,
        iqrle = 47,
        bqbhd = 48,
        xcdfw = 49,
        wtgtm = 50,
        awgeh = 51,
    }
}
