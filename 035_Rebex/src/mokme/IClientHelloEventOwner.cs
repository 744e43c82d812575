/*
 * Lets the handler check for subscribers, raise the event and log.
 */
using Rebex.Net;
namespace mokme
{
	internal interface IClientHelloEventOwner
	{
		bool HasClientHelloHandler { get; }
		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);
		fpwpd Logger { get; }
	}
}
