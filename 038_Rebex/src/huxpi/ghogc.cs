/*
 * Three-value enum numbered 0 to 2, so hhqbn is its default.
 */
namespace huxpi
{
    internal enum ghogc
    {
        hhqbn = 0,
        mzsjf = 1,
        jtolw = 2,
    }
}
