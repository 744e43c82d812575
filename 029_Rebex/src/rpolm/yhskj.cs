/*
 * Six contiguous values from 0 to 5; the default is kdgsa.
 */
namespace rpolm
{
    internal enum yhskj
    {
        kdgsa = 0,
        tpquz = 1,
        skoap = 2,
        zupma = 3,
        gniia = 4,
        psjen = 5
    }
}
