/*
 * Extends cbxpz with ufrng, which has the same five-sequence shape as jthaf.modan, and keztz,
 * which takes an xenwb.
 */
namespace juqbu
{
    interface dbmys :
        cbxpz
    {
        int ufrng(zwdyg<byte> p0, zwdyg<byte> p1, zwdyg<byte> p2, zwdyg<byte> p3, zwdyg<byte> p4);
        void keztz(xenwb p0);
    }
}
