/*
 * Four contiguous values from 0 to 3; the default is mnmhj.
 */
namespace rpolm
{
    internal enum rckem
    {
        mnmhj = 0,
        krcow = 1,
        fclqg = 2,
        pcafu = 3
    }
}
