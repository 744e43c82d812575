/*
 * Integer names for socket options. The values are not contiguous: 3 is skipped between Blocking
 * and Timeout.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace jikdl
{
    /// <summary>
    /// ソケットのオプションの名前を定義します。
    /// </summary>
    internal enum SocketOption : int
    {
        Unspecified = 0,

        Reserved = 1,

        Blocking = 2,

        Timeout = 4,

        ReceiveBufferSize = 5,

        Loopback = 6
    }
}
