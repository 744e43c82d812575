/*
 * Four contiguous values from 0 to 3; the default is stgkg.
 */
namespace rpolm
{
    internal enum neiqg
    {
        stgkg = 0,
        nyblp = 1,
        ipfmd = 2,
        qoywe = 3
    }
}
