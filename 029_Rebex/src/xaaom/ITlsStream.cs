/*
 * TLS stream over an inner wsmhh stream, with id, completion task, next-state task, negotiation
 * and shutdown.
 */
using System;
using System.Threading.Tasks;

using Rebex.Net;

using xaaom;

namespace xaaom
{
	internal interface ITlsStream : wsmhh, ghmev, wvtvj, IDisposable, IAsyncDisposable, gdsmg, IWaitableStream
	{
		int Id { get; }

		wsmhh InnerStream { get; }

		Task Completion { get; }

		Task<HandshakeState> NextState { get; }

		Task<flxgp<TlsVersion>> NegotiateAsync(dsmpa settings);

		Task ShutdownAsync();
	}
}
