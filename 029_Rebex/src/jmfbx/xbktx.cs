/*
 * Int enumeration of four consecutive members, 0 through 3.
 */
namespace jmfbx
{
    internal enum xbktx : int
    {
        ppbrw = 0,
        vvgrn = 1,
        kmsgv = 2,
        qlewc = 3,
    }
}
