/*
 * Three contiguous values from 0 to 2; the default is clxjr.
 */
namespace rpolm
{
    internal enum wvzxc
    {
        clxjr = 0,
        sircs = 1,
        vcfag = 2
    }
}
