/*
 * An int-backed enum with three members, 0, 1 and 2.
 */
namespace ityul
{
    internal enum olpqv : int
    {
        arssv = 0x0,
        ybemt = 0x1,
        ryjyi = 0x2
    }
}
