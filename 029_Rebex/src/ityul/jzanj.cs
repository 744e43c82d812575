/*
 * A byte-backed enum with two members, 0 and 1.
 */
namespace ityul
{
    internal enum jzanj : byte
    {
        nshre = 0,
        rprji = 1
    }
}
