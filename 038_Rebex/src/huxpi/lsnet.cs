/*
 * Two-value enum of 0 and 1, so ztzdj is its default.
 */
using System.Net.Sockets;

namespace huxpi
{
    using System.Net.Sockets;

    internal enum lsnet
    {
        ztzdj = 0,
        dywbb = 1,
    }
}
