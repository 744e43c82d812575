/*
 * Byte enumeration with members 1 and 2, so the default value 0 has no name.
 */
namespace jmfbx
{
    internal enum wlsmx : byte
    {
        rnoii = 1,
        eqdzj = 2,
    }
}
