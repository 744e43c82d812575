using System;
using System.Threading.Tasks;

namespace Rebex.Net.Channels
{
	/// <summary>
	/// A bidirectional byte channel with asynchronous receive, send and shutdown: a socket, a
	/// stream, or a layer such as TLS stacked on another channel.
	/// </summary>
	internal interface IChannel : IDisposable
	{
		/// <summary>
		/// Receives into the segment; returns the number of bytes received, 0 at the end of data.
		/// </summary>
		Task<int> ReceiveAsync(ArraySegment<byte> data);

		/// <summary>
		/// Sends the segment; returns the number of bytes sent.
		/// </summary>
		Task<int> SendAsync(ArraySegment<byte> data);

		/// <summary>
		/// Ends the sending direction.
		/// </summary>
		Task ShutdownAsync();

		Task DisposeAsync();
	}
}
