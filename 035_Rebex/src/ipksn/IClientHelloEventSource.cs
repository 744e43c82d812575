/*
 * Lets the callbacks check for, raise and log the ClientHelloReceived event.
 */
using Rebex.Net;
using Rebex.Security.Certificates;
using ipksn;

namespace ipksn
{
	internal interface IClientHelloEventSource
	{
		bool HasClientHelloReceivedHandler { get; }
		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs args);
		qnyau Logger { get; }
	}
}
