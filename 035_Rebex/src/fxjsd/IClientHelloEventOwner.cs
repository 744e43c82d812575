/*
 * Lets the handler check for, raise and log the event without knowing the owner's concrete type.
 */
using Rebex.Net;
namespace fxjsd
{
	internal interface IClientHelloEventOwner
	{
		bool HasClientHelloReceivedHandler { get; }

		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

		xydwn LogWriter { get; }
	}
}
