/*
 * Lets a server socket's owner report client hello handlers, raise that event, and log.
 */
using Rebex;
using Rebex.Net;

namespace Rebex.Tls
{
	internal interface ITlsServerSocketOwner
	{
		bool HasClientHelloReceivedHandlers { get; }

		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

		LogWriterHelper LogWriter { get; }
	}
}
