/*
 * Gives ClientHelloHandler its owner's subscriber check, logger, and event-raising entry point.
 */
using Rebex;
using Rebex.Net;

namespace lhsry
{
	internal interface IClientHelloEventSource
	{
		bool HasClientHelloReceivedHandlers { get; }

		iuryx Logger { get; }

		void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs args);
	}
}
