/*
 * Enum numbered 1 to 3, so default(dxrzr), which is 0, matches no member.
 */
namespace huxpi
{
    internal enum dxrzr
    {
        qqicm = 1,
        prqrr = 2,
        azzcq = 3,
    }
}
