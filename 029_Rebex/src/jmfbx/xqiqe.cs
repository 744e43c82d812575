/*
 * Byte enumeration of nine consecutive members, 0 through 8.
 */
namespace jmfbx
{
    internal enum xqiqe : byte
    {
        tzisj = 0,
        wimta = 1,
        wxhtr = 2,
        burvi = 3,
        qnkdp = 4,
        mneaa = 5,
        piwyl = 6,
        ndigi = 7,
        vdorp = 8,
    }
}
