/*
 * Three-value enum numbered 0 to 2, so ysgkm is its default.
 */
namespace huxpi
{
    internal enum fhjym
    {
        ysgkm = 0,
        mngqi = 1,
        pnjca = 2,
    }
}
