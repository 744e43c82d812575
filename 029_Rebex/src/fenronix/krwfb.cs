/*
 * Values 0, 1, 2 and 4; no member has the value 3.
 */
namespace fenronix
{
    internal enum krwfb
    {
        sxqbx = 0,
        zkkju = 1,
        hrnvm = 2,
        xbpyq = 4,
    }
}
