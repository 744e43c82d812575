/*
 * Three contiguous values from 0 to 2; the default is jlkpc.
 */
namespace rpolm
{
    internal enum qntfo
    {
        jlkpc = 0,
        ahxqk = 1,
        wgcds = 2
    }
}
