/*
 * Three values from 0 to 2, taken by qndow's gzpnq and abcnl.
 */
namespace rpolm
{
    internal enum xlpce
    {
        zhkja = 0,
        gnilx = 1,
        ckbqe = 2
    }
}
