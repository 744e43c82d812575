/*
 * Exposes two socket factories, one for Rebex ISocket and one for raw Socket.
 */
using System.Net.Sockets;

namespace pynbi
{
    internal interface ISocketFactoryProvider
    {
        pmskk<Rebex.Net.ISocket> SocketFactory { get; }
        pmskk<Socket> RawSocketFactory { get; }
    }
}
