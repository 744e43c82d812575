/*
 * Connects a plain Socket to IConnection. Reads go straight to BeginReceive and EndReceive with no
 * flags and no state object, and closing disposes the socket.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Tracing;

namespace Rebex.Net;

internal class SocketConnection : IConnection
{
    private readonly Socket _socket;

    public SocketConnection(Socket socket)
    {
        _socket = socket;
    }

    public void BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback)
    {
        _socket.BeginReceive(buffer, offset, count, SocketFlags.None, callback, null);
    }

    public int EndRead(IAsyncResult asyncResult)
    {
        return _socket.EndReceive(asyncResult);
    }

    public Task CloseAsync()
    {
        // The using declaration disposes the socket as the method returns, so the returned task is
        // already complete.
        using var _ = _socket;

        return Task.CompletedTask;
    }
}
