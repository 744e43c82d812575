/*
 * Connects a TlsSocket to IConnection. Reads go to BeginReceive and EndReceive with no flags or
 * state, and closing disposes the TLS socket asynchronously.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Tracing;

namespace Rebex.Net;

internal class TlsConnection : IConnection
{
    private readonly TlsSocket _tlsSocket;

    public TlsConnection(TlsSocket socket)
    {
        _tlsSocket = socket;
    }

    public void BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback)
    {
        _tlsSocket.BeginReceive(buffer, offset, count, SocketFlags.None, callback, null);
    }

    public int EndRead(IAsyncResult asyncResult)
    {
        return _tlsSocket.EndReceive(asyncResult);
    }

    public Task CloseAsync()
    {
        // The returned task completes when DisposeAsync on the TLS socket finishes.
        return _tlsSocket.DisposeAsync().AsTask();
    }
}
