/*
 * Forwards ClientHello notifications to the ClientHelloReceiver in TlsParameters. Before the
 * receiver runs, the info is given the parameters' certificates as its default server
 * certificates.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol;
namespace Rebex.Net.Tls13.Compatibility.Handshake
{
	internal class LegacyClientHelloReceiverServiceAdapter : ClientHelloReceiverService
	{
		private readonly TlsParameters _parameters;

		public LegacyClientHelloReceiverServiceAdapter(TlsParameters parameters)
		{
			if (parameters == null)
			{
				throw new ArgumentNullException("parameters");
			}
			_parameters = parameters;
		}

		public override void OnClientHelloReceived(ClientHelloInfo info)
		{
			info.SetDefaultServerCertificates(_parameters.Certificates);
			_parameters.ClientHelloReceiver.OnClientHelloReceived(info);
		}
	}
}
