/*
 * Lets the callback check for handlers, raise the event and log.
 */
using Rebex.Net;

namespace rfovq
{
	internal interface IClientHelloEventSource
	{
		bool HasClientHelloReceivedHandlers { get; }
		void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs e);
		ffbuj Logger { get; }
	}
}
