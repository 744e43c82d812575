/*
 * Four consecutive values, zero through three; pasdw is the default.
 */
namespace fenronix
{
    internal enum lwhwf
    {
        pasdw = 0,
        vsozc = 1,
        ddftz = 2,
        usskh = 3,
    }
}
