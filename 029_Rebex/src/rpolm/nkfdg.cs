/*
 * Six contiguous values from 0 to 5; the default is sbgus.
 */
namespace rpolm
{
    internal enum nkfdg
    {
        sbgus = 0,
        pugxz = 1,
        zlqdp = 2,
        ebagd = 3,
        emuyv = 4,
        srcha = 5
    }
}
