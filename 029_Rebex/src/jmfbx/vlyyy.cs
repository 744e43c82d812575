/*
 * Int enumeration of four consecutive members, 0 through 3.
 */
namespace jmfbx
{
    internal enum vlyyy : int
    {
        exepw = 0,
        nkyea = 1,
        pspxe = 2,
        tcavu = 3,
    }
}
