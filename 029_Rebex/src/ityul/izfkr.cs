/*
 * An int-backed enum of 0, 1, 2 and 4; 3 has no name.
 */
namespace ityul
{
    internal enum izfkr : int
    {
        xqjwf = 0,
        xlgal = 1,
        eywxb = 2,
        fogzj = 4
    }
}
