/*
 * Three contiguous values from 0 to 2; the default is whegf.
 */
namespace rpolm
{
    internal enum vuhkd
    {
        whegf = 0,
        vnpyh = 1,
        wrnmg = 2
    }
}
