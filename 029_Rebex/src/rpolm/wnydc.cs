/*
 * Seven contiguous values from 23 to 29; the zero default is unnamed.
 */
namespace rpolm
{
    internal enum wnydc
    {
        ffhxa = 23,
        uiwxm = 24,
        jnwgy = 25,
        jwmvt = 26,
        kizpz = 27,
        arnty = 28,
        ldxoi = 29
    }
}
