/*
 * Exposes elaoi, which fills two strings, a string array and a bool array; kulpq, which returns a
 * zkajh; an async eioeo over a string array; and oknis.
 */
using Rebex.Security.Cryptography;

namespace juqbu
{
    interface kxclc
    {
        void elaoi(out string p0, out string p1, out string[] p2, out bool[] p3);
        zkajh kulpq();

        System.Threading.Tasks.Task<bool> eioeo(string[] p0);

        void oknis();
    }
}
