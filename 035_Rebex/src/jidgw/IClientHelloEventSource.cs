/*
 * Lets the callback wrapper detect, log around and raise ClientHelloReceived handlers.
 */
using Rebex.Net;

namespace jidgw;

internal interface IClientHelloEventSource
{
	bool HasClientHelloHandler { get; }

	elmms Logger { get; }

	void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);
}
