/*
 * Sender of byte segments that returns an int count per send, offers shutdown, and disposes either
 * synchronously or asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace rpolm
{
	internal interface IAsyncSender : iueye, IDisposable, IAsyncDisposable
	{
		Task<int> SendAsync(ArraySegment<byte> data);
		Task ShutdownAsync();
	}
}
