/*
 * Four-method contract; pehsk yields two strings, a string array and a bool array.
 */
namespace wvwnv
{
    internal interface fybah
    {
        void pehsk(out string p0, out string p1, out string[] p2, out bool[] p3);
        fdspk xtcze();
        bool oizvz(string[] p0);
        void yghxs();
    }
}
