/*
 * An int-backed enum with two members, 0 and 1.
 */
namespace ityul
{
    internal enum huyhf : int
    {
        ivjwa = 0,
        yqbgf = 1
    }
}
