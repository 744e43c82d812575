/*
 * Contract for raising ClientHelloReceived: an enabled flag, the raise method and the Logger used
 * around it.
 */
using Rebex.Net;

namespace Rebex.Net
{
	internal interface ITlsServerEventRaiser
	{
		bool EventEnabled
		{
			get;
		}

		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

		Logger Logger
		{
			get;
		}
	}
}
