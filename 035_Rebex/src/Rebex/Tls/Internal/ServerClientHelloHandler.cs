/*
 * Wraps an optional inner client-hello handler and, on each ClientHello, runs it first, then
 * raises the owner's ClientHelloReceived event if a handler is attached. The certificate provider
 * and application protocol from the event arguments are copied back onto the handshake info, so
 * they override the inner handler's choices. Exceptions from the event handler are logged at error
 * level and rethrown.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.Tls.Internal
{
	internal class ServerClientHelloHandler : IClientHelloHandler
	{
		private readonly TlsServerSocket socket;

		private readonly IClientHelloEventOwner owner;

		private readonly IClientHelloHandler innerHandler;

		/// <summary>
		/// Initializes a new instance of the <see cref="ServerClientHelloHandler"/> class.
		/// </summary>
		public ServerClientHelloHandler(TlsServerSocket socket, IClientHelloEventOwner owner, IClientHelloHandler handshakeState)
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
			// May be null: the constructor does not check it, and OnClientHello then skips the
			// inner step.
			this.innerHandler = handshakeState;
		}

		void IClientHelloHandler.OnClientHello(TlsHandshakeInfo info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			if (innerHandler != null)
			{
				innerHandler.OnClientHello(info);
				info.ApplyCertificateProvider(info.CertificateProvider);
			}

			if (owner.HasClientHelloReceivedHandler)
			{
				try
				{
					owner.Logger.Write(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(socket, info);
					owner.OnClientHelloReceived(tlsClientHelloReceivedEventArgs);
					// Overwrites whatever the inner handler set; the cast throws
					// InvalidCastException if the provider is of another type.
					info.CertificateProvider = (ItemProvider<CertificateChain>)tlsClientHelloReceivedEventArgs.CertificateProvider;
					info.ApplicationProtocol = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
					owner.Logger.Write(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					owner.Logger.Write(LogLevel.Error, "TLS", StringHelper.Format("ClientHelloReceived event handler throws exception: {0}", ex));
					throw;
				}
			}
		}
	}
}
