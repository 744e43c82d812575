/*
 * An int-backed enum with three members, 0, 1 and 2.
 */
namespace ityul
{
    internal enum fpulu : int
    {
        ohgbv = 0x0,
        odimu = 0x1,
        cujad = 0x2
    }
}
