/*
 * Async byte-stream contract: reads fill a byte[] range or an ecugd<byte> buffer, with an optional
 * timeout and cancellation token, and yield the count read; it also offers flush, shutdown with an
 * optional timeout, and close.
 */
using System.Threading.Tasks;
using System.Threading;
using Rebex;

namespace tomjb;

internal interface IAsyncByteStream
{
    bool IsConnected { get; }
    int Available { get; }
    Task<int> ReadAsync(byte[] buffer, int offset, int count);
    Task<int> ReadAsync(int timeout, byte[] buffer, int offset, int count);
    ValueTask<int> ReadAsync(int timeout, ecugd<byte> buffer);
    ValueTask<int> ReadAsync(int timeout, ecugd<byte> buffer, CancellationToken cancellationToken);
    ValueTask<int> ReadAsync(ecugd<byte> buffer);
    ValueTask<int> ReadAsync(ecugd<byte> buffer, CancellationToken cancellationToken);
    Task FlushAsync();
    Task ShutdownAsync(int? timeout);
    Task CloseAsync();
    string Description { get; }
}
