/*
 * Gives the ClientHello wrapper a way to check for subscribers, raise the event and log.
 */
using Rebex;

namespace ioqcn
{
	internal interface IClientHelloEventOwner
	{
		bool HasClientHelloReceivedHandlers { get; }

		void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs args);

		gvesh Logger { get; }
	}
}
