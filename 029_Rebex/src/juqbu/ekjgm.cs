/*
 * Exposes a bool fueqh, an ltmjv, and zriqp, which takes a tpgjk.
 */
using System.Net.Sockets;


namespace juqbu
{
    interface ekjgm
    {
        bool fueqh { get; }
        void zriqp(tpgjk p0);

        ltmjv thfrr { get; }
    }
}
