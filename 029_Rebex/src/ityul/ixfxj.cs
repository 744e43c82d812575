/*
 * An int-backed enum with four consecutive members, 0 through 3.
 */
namespace ityul
{
    internal enum ixfxj : int
    {
        wcoro = 0,
        liqxh = 1,
        vkken = 2,
        glyjo = 3
    }
}
