/*
 * An int-backed enum with four members, 0 through 3.
 */
namespace ityul
{
    internal enum prcxq : int
    {
        lhrlo = 0x0,
        oxwnw = 0x1,
        qkrzk = 0x2,
        szixt = 0x3
    }
}
