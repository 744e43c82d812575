/*
 * Two methods pairing byte arrays with sbmdz: polfp takes both, and edupo returns an sbmdz from
 * bytes.
 */
namespace juqbu
{
    interface kluav
    {
        void polfp(byte[] p0, sbmdz p1);
        sbmdz edupo(byte[] p0);
    }
}
