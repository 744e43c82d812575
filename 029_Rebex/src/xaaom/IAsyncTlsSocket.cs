/*
 * Task-based counterpart of ITlsSocket that starts, sends, receives, negotiates, renegotiates and
 * shuts down asynchronously.
 */
using System;
using System.Threading.Tasks;

using Rebex.Net;

using xaaom;

namespace xaaom
{
	internal interface IAsyncTlsSocket : ITlsSocket, pzfmx, IDisposable, IAsyncDisposable
	{
		Task StartAsync();

		/// <summary>
		/// ReceiveAsync and SendAsync each yield the number of bytes transferred.
		/// </summary>
		Task<int> ReceiveAsync(ArraySegment<byte> buffer);

		Task<int> SendAsync(ArraySegment<byte> buffer);

		Task ShutdownAsync();

		Task<flxgp<TlsVersion>> NegotiateAsync();

		Task RenegotiateAsync();
	}
}
