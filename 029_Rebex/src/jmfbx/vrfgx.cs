/*
 * Int enumeration valued 0, 1, 2, 4, 5 and 6; no member has the value 3.
 */
namespace jmfbx
{
    internal enum vrfgx : int
    {
        qjeuh = 0,
        fhdib = 1,
        boitq = 2,
        gormy = 4,
        htjss = 5,
        lhymw = 6,
    }
}
