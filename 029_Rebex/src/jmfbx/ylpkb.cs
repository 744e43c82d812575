/*
 * Byte enumeration of three consecutive members, 0 through 2.
 */
namespace jmfbx
{
    internal enum ylpkb : byte
    {
        lnumz = 0,
        axtdi = 1,
        yzbyb = 2,
    }
}
