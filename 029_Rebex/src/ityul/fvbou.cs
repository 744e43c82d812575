/*
 * An int-backed enum with four consecutive members, 0 through 3.
 */
namespace ityul
{
    internal enum fvbou : int
    {
        eshcr = 0,
        trbio = 1,
        rlndt = 2,
        plzgt = 3
    }
}
