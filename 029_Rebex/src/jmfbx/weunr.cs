/*
 * Int enumeration of four consecutive members, 0 through 3.
 */
namespace jmfbx
{
    internal enum weunr : int
    {
        zjwzv = 0,
        gwecc = 1,
        fxfgg = 2,
        mihwb = 3,
    }
}
