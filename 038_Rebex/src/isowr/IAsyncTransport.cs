using System;
using System.Threading.Tasks;

namespace isowr;

/// <summary>
/// Transport abstraction for asynchronous I/O.
/// </summary>
internal interface IAsyncTransport : tqnwp, IDisposable, IAsyncDisposable
{
	// Send
	Task<int> SendAsync(ArraySegment<byte> data);
	/// <summary>
	/// Ends the sending side; SendAsync is not expected to be called afterwards.
	/// </summary>
	Task ShutdownAsync();
}
