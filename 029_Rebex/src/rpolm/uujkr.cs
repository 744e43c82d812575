/*
 * Four contiguous values from 0 to 3; the default is qghcf.
 */
namespace rpolm
{
    internal enum uujkr
    {
        qghcf = 0,
        nuchk = 1,
        nzuuo = 2,
        cyywd = 3
    }
}
