/*
 * Handles a received ClientHello as one link of an epwgz chain: the next link processes the info
 * first, then, if the owner has subscribers, ClientHelloReceived is raised and its results are
 * copied into the info.
 */
using System;
using Rebex;
using Rebex.Net;

namespace gnyis
{
	internal class ClientHelloHandler : epwgz
	{
		private readonly TlsServerSocket socket;

		private readonly IClientHelloEventSource owner;

		/// <summary>
		/// Null ends the chain.
		/// </summary>
		private readonly epwgz next;

		public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventSource owner, epwgz chain)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}
			this.socket = socket;
			this.owner = owner;
			next = chain;
		}

		void epwgz.tolce(ozvzv info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			if (next != null)
			{
				next.tolce(info);
				info.gxeuk(info.mvxye);
			}
			if (owner.HasClientHelloReceivedHandlers)
			{
				try
				{
					owner.Logger.jadmi(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(socket, info);
					owner.OnClientHelloReceived(tlsClientHelloReceivedEventArgs);
					// Overwrites values set earlier in the chain with what the event args hold
					// after subscribers return.
					info.mvxye = tlsClientHelloReceivedEventArgs.jckft;
					info.logfq = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
					owner.Logger.jadmi(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					owner.Logger.jadmi(LogLevel.Error, "TLS", gliwq.golsa("ClientHelloReceived event handler throws exception: {0}", ex));
					// Logs first, then rethrows with the original stack so callers still see the
					// failure.
					throw;
				}
			}
		}
	}
}
