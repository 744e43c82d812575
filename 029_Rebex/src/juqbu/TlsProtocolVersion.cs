/*
 * Ushort-backed enum holding zero plus four consecutive values, 0x0301 to 0x0304.
 */
namespace juqbu
{
    enum TlsProtocolVersion : ushort
    {
        zuiiw = 0,
        vwqvo = 0x0301,
        evdyd = 0x0302,
        txfbx = 0x0303,
        kwifi = 0x0304,
    }
}
