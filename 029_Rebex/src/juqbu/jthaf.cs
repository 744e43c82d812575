/*
 * Extends cbxpz with vrjjq, which takes a vyded, and modan, which returns an int over five byte
 * sequences.
 */
namespace juqbu
{
    interface jthaf :
        cbxpz
    {
        void vrjjq(vyded p0);
        int modan(zwdyg<byte> p0, zwdyg<byte> p1, zwdyg<byte> p2, zwdyg<byte> p3, zwdyg<byte> p4);
    }
}
