/*
 * Declares an asynchronous socket channel contract. It receives into byte arrays or gspbg<byte>
 * buffers, with an optional timeout or cancellation token, and also offers flushing, polling in an
 * eifni direction, closing and aborting.
 */
namespace rumfr;

public interface IAsyncSocketChannel
{
    bool IsConnected { get; }
    int Available { get; }
    System.Threading.Tasks.Task<int> ReceiveAsync(byte[] buffer, int offset, int count);
    /// <summary>
    /// Overloads that take a timeout put it before the buffer arguments.
    /// </summary>
    System.Threading.Tasks.Task<int> ReceiveAsync(int timeout, byte[] buffer, int offset, int count);
    System.Threading.Tasks.ValueTask<int> ReceiveAsync(int timeout, rumfr.gspbg<byte> buffer);
    System.Threading.Tasks.ValueTask<int> ReceiveAsync(int timeout, rumfr.gspbg<byte> buffer, System.Threading.CancellationToken cancellationToken);
    System.Threading.Tasks.ValueTask<int> ReceiveAsync(rumfr.gspbg<byte> buffer);
    System.Threading.Tasks.ValueTask<int> ReceiveAsync(rumfr.gspbg<byte> buffer, System.Threading.CancellationToken cancellationToken);
    System.Threading.Tasks.Task FlushAsync();
    /// <summary>
    /// The timeout is nullable, so callers can close without giving one.
    /// </summary>
    System.Threading.Tasks.Task CloseAsync(int? timeout);
    System.Threading.Tasks.Task AbortAsync();
    System.Threading.Tasks.Task<bool> PollAsync(rumfr.eifni direction);
    string Description { get; }
}
