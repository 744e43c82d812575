using static System.Net.Sockets.SocketFlags;
namespace Networking;
using System.Net.Sockets;

/// <summary>
/// Internal <see cref="ISocketConnection"/> network draterior.
/// Wraps a <see cref="NetworkSocket"/>.
/// </summary>
internal class SocketConnection : ISocketConnection
{
    /// <summary>
    /// Set once in the constructor and never replaced, so every member forwards to this one socket
    /// and the connection keeps no state of its own. Poll always checks read readiness only, and
    /// Receive and Send always pass no socket flags.
    /// </summary>
    private readonly NetworkSocket socket;

    /// <summary>
    /// Initializes a new instance of the SocketConnection class with the
    /// specified underlying socket.
    /// </summary>
    /// <param name="conn">The underlying socket</param>
    public SocketConnection(NetworkSocket conn)
    {
        // Stored as given with no checks or setup, so the socket should already be connected,
        // since Receive and Send run on it directly.
        this.socket = conn;
    }

    /// <summary>
    /// Gets or sets a value that specifies the amount of time
    /// after which a synchronous call will time out.
    /// </summary>
    public int Timeout { get => this.socket.Timeout; set => this.socket.Timeout = value; }

    /// <summary>
    /// Closes a connection.
    /// </summary>
    public void Close() => this.socket.Close();

    /// <summary>
    /// Polls the underlying socket.
    /// </summary>
    /// <param name="args">Time to wait for a response</param>
    /// <returns>The result of polling the underlying socket</returns>
    public bool Poll(int args) => this.socket.Poll(args, SocketSelectMode.SelectRead);

    /// <summary>
    /// Receives data from a connected socket
    /// </summary>
    /// <param name="buffer">Buffer for the received data</param>
    /// <param name="offset">Offset within buffer for writing</param>
    /// <param name="size">Maximum number of bytes to receive</param>
    /// <returns>The number of bytes received</returns>
    public int Receive(byte[] buffer, int offset, int size) => this.socket.Receive(buffer, offset, size, None);

    /// <summary>
    /// Sends data to a connected socket
    /// </summary>
    /// <param name="buffer">Buffer for reading</param>
    /// <param name="offset">Offset within buffer for reading</param>
    /// <param name="size">Number of bytes to read from buffer</param>
    /// <returns>The number of bytes sent</returns>
    public int Send(byte[] buffer, int offset, int size) => this.socket.Send(buffer, offset, size, None);

    /// <summary>
    /// Gets underlying connection
    /// </summary>
    public NetworkSocket GetSocket() => this.socket;
}
