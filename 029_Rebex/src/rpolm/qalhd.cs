/*
 * Four contiguous values from 0 to 3; ygaxi.yymzp takes this as its mode.
 */
namespace rpolm
{
    internal enum qalhd
    {
        gmiar = 0,
        mxldk = 1,
        ysjwl = 2,
        dxehp = 3
    }
}
