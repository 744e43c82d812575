/*
 * Int enumeration of three consecutive members, 0 through 2.
 */
namespace jmfbx
{
    internal enum xxlsz : int
    {
        fplse = 0,
        vksgi = 1,
        mqkfx = 2,
    }
}
