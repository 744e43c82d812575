/*
 * Five-value enum numbered 0 to 4, so vubse is its default.
 */
namespace huxpi
{
    internal enum kmilh
    {
        vubse = 0,
        avrqk = 1,
        gncev = 2,
        iulwf = 3,
        swquh = 4,
    }
}
