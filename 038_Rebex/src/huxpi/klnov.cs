/*
 * Three-value enum numbered 0 to 2, so vavvt is its default.
 */
namespace huxpi
{
    internal enum klnov
    {
        vavvt = 0,
        gdzqs = 1,
        bkkhh = 2,
    }
}
