/*
 * Task-based socket channel contract. It reads with optional flags and cancellation and writes
 * through bbaam buffers. It reports connection state and Available, and ends a connection by
 * shutdown, by close with an optional timeout, or by abort.
 */
using System.Threading;
using System.Threading.Tasks;

namespace avzmu
{
	internal interface IAsyncSocketChannel
	{
		bool IsConnected { get; }

		int Available { get; }

		Task<int> ReadAsync(byte[] buffer, int offset, int count);

		Task<int> ReadAsync(int flags, byte[] buffer, int offset, int count);

		Task<int> ReadAsync(int flags, bbaam<byte> buffer);

		Task<int> ReadAsync(int flags, bbaam<byte> buffer, CancellationToken cancellation);

		Task<int> WriteAsync(bbaam<byte> buffer);

		Task<int> WriteAsync(bbaam<byte> buffer, CancellationToken cancellation);

		Task ShutdownAsync();

		Task CloseAsync(int? timeout);

		Task AbortAsync();

		string RemoteEndPointName { get; }
	}
}
