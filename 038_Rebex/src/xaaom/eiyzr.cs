/*
 * Contract with a boolean test on iphed and two byte-array operations that take iphed.
 */
namespace xaaom;

internal interface eiyzr
{
    bool amkjd(iphed p0);

    byte[] xakyy(byte[] p0, iphed p1);

    byte[] fwxhd(byte[] p0, iphed p1);
}
