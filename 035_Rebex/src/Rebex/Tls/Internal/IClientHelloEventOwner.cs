/*
 * Reports whether a ClientHelloReceived handler exists, raises that event, and supplies a logger.
 */
using Rebex.Net;

namespace Rebex.Tls.Internal
{
	internal interface IClientHelloEventOwner
	{
		bool HasClientHelloReceivedHandler { get; }

		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

		LogWriterWrapper Logger { get; }
	}
}
