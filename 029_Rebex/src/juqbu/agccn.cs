/*
 * Extends jthaf with one more operation, luwhq, which takes an nxuth.
 */
namespace juqbu
{
    interface agccn : 
        jthaf
    {
        void luwhq(nxuth p0);
    }
}
