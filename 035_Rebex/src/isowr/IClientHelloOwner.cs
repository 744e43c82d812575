/*
 * Lets a ClientHelloHandler check for event subscribers, raise the event and log.
 */
using Rebex.Net;

namespace isowr
{
	internal interface IClientHelloOwner
	{
		bool HasClientHelloHandlers { get; }

		void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs p0);

		rmtmr Logger { get; }
	}
}
