/*
 * Int enumeration with two members, 0 and 1; zero is the default.
 */
namespace jmfbx
{
    internal enum zeoli : int
    {
        zozhq = 0,
        jzegu = 1,
    }
}
