/*
 * An int-backed enum with four consecutive members, 0 through 3.
 */
namespace ityul
{
    internal enum ojque : int
    {
        hsnja = 0,
        zlxhb = 1,
        eauqx = 2,
        saevc = 3
    }
}
