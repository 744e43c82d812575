/*
 * Two constants with default values 0 and 1.
 */
namespace wvwnv
{
    internal enum ndmvv
    {
        jgtpn,
        wmprx
    }
}
