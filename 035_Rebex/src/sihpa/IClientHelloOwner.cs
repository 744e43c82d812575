/*
 * Gives the handler subscriber detection, event raising and a logger.
 */
using Rebex.Net;

namespace sihpa
{
	internal interface IClientHelloOwner
	{
		bool HasClientHelloHandlers
		{
			get;
		}

		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

		hdute Logger
		{
			get;
		}
	}
}
