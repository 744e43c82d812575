/*
 * Stream-shaped contract over ndgze: a read that returns a count, a write, eqdwz positioning from
 * a qjdsx origin, and wjozn.
 */
namespace huxpi
{
    internal interface cpvki : ndgze
    {
        int rpeld(byte[] buffer, int offset, int count);
        void aglpe(byte[] buffer, int offset, int count);
        long eqdwz(qjdsx origin, long offset);
        void wjozn();
    }
}
