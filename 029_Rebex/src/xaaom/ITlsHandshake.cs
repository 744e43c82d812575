/*
 * Asynchronous handshake advanced by NextStateAsync, negotiated with a preferred cipher, fed
 * client hellos, and closed.
 */
using System;
using System.Threading.Tasks;

using xaaom;

namespace xaaom
{
	internal interface ITlsHandshake : System.IAsyncDisposable, IDisposable
	{
		Task Completion { get; }

		Task<HandshakeState> NextStateAsync();

		Task<flxgp<Rebex.Net.TlsVersion>> NegotiateAsync(dsmpa preferredCipher);

		Task ProcessClientHelloAsync(flxgp<IClientHelloInfo> clientHello, IHandshakeInfo handshakeInfo);

		Task CloseAsync();
	}
}
