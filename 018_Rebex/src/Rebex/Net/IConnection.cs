/*
 * Wraps a received byte stream in an asynchronous begin/end read pair and an asynchronous close,
 * so the same reading code can run over a plain socket or a TLS socket. The interface keeps no
 * state of its own.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Rebex.Tracing;

namespace Rebex.Net;

/// <summary>
/// A read is started with BeginRead. In the callback, EndRead on the same instance returns the
/// number of bytes that were stored into the buffer.
/// </summary>
internal interface IConnection
{
    /// <summary>
    /// Begins an asynchronous read from a stream.
    /// </summary>
    /// <param name="buffer">An array of type Byte that is the location in memory to store data read from the stream.</param>
    /// <param name="offset">The location in buffer to begin storing the data.</param>
    /// <param name="count">The maximum number of bytes to read.</param>
    /// <param name="callback">An optional asynchronous callback, to be called when the read is complete.</param>
    void BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback);

    /// <summary>
    /// Ends a pending asynchronous read.
    /// </summary>
    int EndRead(IAsyncResult asyncResult);

    /// <summary>
    /// Closes the connection.
    /// </summary>
    /// <returns>Task that completes when the connection is closed.</returns>
    Task CloseAsync();
}
