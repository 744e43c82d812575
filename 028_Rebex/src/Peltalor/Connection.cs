// Written from its callers (CommandReader, ChannelResult, DataTransfer, FtpSession): a control or data connection over a socket.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Peltalor;

/// <summary>
/// A TCP connection of an FTP session. A read waits at most the idle timeout (then TimeoutException);
/// Cancel stops a waiting read with OperationCanceledException.
/// </summary>
internal sealed class Connection : IDisposable
{
    readonly Socket socket;
    readonly NetworkStream stream;
    readonly LogWriter log;
    readonly int timeoutSeconds;
    readonly CancellationTokenSource canceled = new CancellationTokenSource();

    /// <param name="timeoutSeconds">Longest wait of a read in seconds; 0 or less waits for ever.</param>
    public Connection(Socket socket, LogWriter log, int timeoutSeconds)
    {
        this.socket = socket;
        this.log = log;
        this.timeoutSeconds = timeoutSeconds;
        stream = new NetworkStream(socket, true);
    }

    public LogWriter Log => log;

    public IPEndPoint LocalEndPoint => (IPEndPoint)socket.LocalEndPoint;

    public IPEndPoint RemoteEndPoint => (IPEndPoint)socket.RemoteEndPoint;

    /// <summary>
    /// Reads into the buffer; 0 at the end of the stream.
    /// </summary>
    public async Task<int> Read(ArraySegment<byte> buffer)
    {
        using (CancellationTokenSource wait = CancellationTokenSource.CreateLinkedTokenSource(canceled.Token))
        {
            if (timeoutSeconds > 0)
                wait.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
            try
            {
                return await stream.ReadAsync(buffer.AsMemory(), wait.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException) when (!canceled.IsCancellationRequested)
            {
                throw new TimeoutException("The connection was idle too long.");
            }
        }
    }

    public Task Write(byte[] data, int offset, int count)
    {
        return stream.WriteAsync(data, offset, count);
    }

    /// <summary>
    /// Stops a waiting read; the connection stays open (a last reply can still be written).
    /// </summary>
    public void Cancel()
    {
        canceled.Cancel();
    }

    public void Dispose()
    {
        try
        {
            socket.Shutdown(SocketShutdown.Both);
        }
        catch (Exception)
        {
            // already closed by the peer
        }
        stream.Dispose();
    }
}
