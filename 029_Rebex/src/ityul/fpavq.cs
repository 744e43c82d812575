/*
 * An int-backed enum with two members, 0 and 1.
 */
namespace ityul
{
    internal enum fpavq : int
    {
        eqzgt = 0x0,
        ywdyy = 0x1
    }
}
