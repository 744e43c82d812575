/*
 * Extends the socket interface with a method that returns a SocketHandle.
 */
using System.Net.Sockets;

namespace Rebex.Net.Sockets;

internal interface ISocketCore : ISocket
{
    SocketHandle GetHandle();
}
