/*
 * Provides a default IClientHelloReceiver whose OnClientHelloReceived always throws
 * InvalidOperationException, so a subclass has to override that method before it can be used.
 */
using System;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol
{
	internal class ClientHelloReceiverService : IClientHelloReceiver
	{
		private const string IMPLEMENTATION_REQUIRED_ERROR = "Specific implementation required.";

		public virtual void OnClientHelloReceived(ClientHelloInfo info)
		{
			throw new InvalidOperationException(IMPLEMENTATION_REQUIRED_ERROR);
		}
	}
}
