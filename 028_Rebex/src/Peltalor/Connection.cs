// Written from its callers (CommandReader, ChannelResult, DataTransfer, FtpSession): a control or data connection over a socket.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Peltalor;

/// <summary>
/// A TCP connection of an FTP session. A read waits at most the idle timeout (then TimeoutException);
/// Cancel stops a waiting read with OperationCanceledException. Once secured (RFC 4217), reads and writes go
/// through TLS.
/// </summary>
internal sealed class Connection : IDisposable
{
    readonly Socket socket;
    readonly NetworkStream stream;
    readonly LogWriter log;
    readonly int timeoutSeconds;
    readonly CancellationTokenSource canceled = new CancellationTokenSource();
    TlsSocket tls;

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

    public bool IsSecured => tls != null;

    /// <summary>
    /// Negotiates TLS on the connection as its server, with the certificate chain given; it waits at
    /// most the idle timeout, as a read does.
    /// </summary>
    public async Task Secure(CertificateChain certificate)
    {
        TlsSocket secured = new TlsSocket(socket);
        secured.Settings.ConnectionEnd = TlsConnectionEnd.Server;
        secured.Settings.Certificate = certificate;
        await Wait(token => Task.Run(() => { secured.Negotiate(); return 0; }).WaitAsync(token)).ConfigureAwait(false);
        tls = secured;
    }

    /// <summary>
    /// Reads into the buffer; 0 at the end of the stream.
    /// </summary>
    public Task<int> Read(ArraySegment<byte> buffer)
    {
        // TLS reads block, so they run on the thread pool; a read left waiting ends when the connection closes.
        TlsSocket secured = tls;
        if (secured != null)
            return Wait(token => Task.Run(() => secured.Receive(buffer)).WaitAsync(token));
        return Wait(token => stream.ReadAsync(buffer.AsMemory(), token).AsTask());
    }

    async Task<int> Wait(Func<CancellationToken, Task<int>> start)
    {
        using (CancellationTokenSource wait = CancellationTokenSource.CreateLinkedTokenSource(canceled.Token))
        {
            if (timeoutSeconds > 0)
                wait.CancelAfter(TimeSpan.FromSeconds(timeoutSeconds));
            try
            {
                return await start(wait.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException) when (!canceled.IsCancellationRequested)
            {
                throw new TimeoutException("The connection was idle too long.");
            }
        }
    }

    public Task Write(byte[] data, int offset, int count)
    {
        TlsSocket secured = tls;
        if (secured != null)
            return Task.Run(() => secured.Send(data, offset, count));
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
            // The TLS closure alert; TlsSocket then closes the socket.
            tls?.Close();
        }
        catch (Exception)
        {
            // already closed by the peer
        }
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
