/*
 * Three values from 0 to 2; whygf.cqccm is typed by this enum.
 */
namespace rpolm
{
    internal enum mkynr
    {
        mpkvx = 0,
        smxks = 1,
        yhfwl = 2
    }
}
