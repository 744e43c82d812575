/*
 * Passes each ClientHello first to an optional next receiver, then, if the owner has the event
 * enabled, raises ClientHelloReceived on the owner. Whatever certificate chain and application
 * protocol the handler leaves on the event args are copied back into the info. Handler exceptions
 * are logged and rethrown.
 */
using System;
using Rebex.Net;

namespace Rebex.Net
{
	internal class TlsClientHelloReceivedEventBridge: ITlsClientHelloReceivedEventRaiser
	{
		readonly TlsServerSocket serverSocket;
		readonly ITlsServerEventRaiser eventRaiser;

		/// <summary>
		/// May be null, in which case the chaining step is skipped.
		/// </summary>
		readonly ITlsClientHelloReceivedEventRaiser nextReceiver;

		public TlsClientHelloReceivedEventBridge(TlsServerSocket serverSocket, ITlsServerEventRaiser eventRaiser, ITlsClientHelloReceivedEventRaiser nextReceiver)
		{
			if (serverSocket == null)
				throw new ArgumentNullException("socket");

			if (eventRaiser == null)
				throw new ArgumentNullException("owner");

			this.serverSocket = serverSocket;
			this.eventRaiser = eventRaiser;
			this.nextReceiver = nextReceiver;
		}

		// -------- implementing interface ITlsClientHelloReceivedEventRaiser:

		void ITlsClientHelloReceivedEventRaiser.OnClientHelloReceived(ClientHelloReceivedInfo info)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			if (nextReceiver != null)
			{

				nextReceiver.OnClientHelloReceived(info);

				// Records the chain as it stands after the next receiver ran, before the handler
				// below can replace it.
				info.SetInitialClientSuppliedCertificateChain(info.ClientSuppliedCertificateChain);
			}

			if (eventRaiser.EventEnabled)
			{
				try
				{

					eventRaiser.Logger.Write(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");

					TlsClientHelloReceivedEventArgs e =
						new TlsClientHelloReceivedEventArgs(
							serverSocket,
							info
						);

					eventRaiser.OnClientHelloReceived(e);

					// The handler's values always overwrite the info, including any value left
					// unchanged or set to null.
					info.ClientSuppliedCertificateChain = e.CertificateChain;
					info.ApplicationProtocol = e.ApplicationProtocol;

					eventRaiser.Logger.Write(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");

				}
				catch (Exception ex)
				{

					eventRaiser.Logger.Write(LogLevel.Error, "TLS", FormatUtils.InvariantFormat(
						"ClientHelloReceived event handler throws exception: {0}",
						ex
					));

					// Rethrown after logging, so the failure still reaches the caller.
					throw;

				}
			}
		}

		// -------- /implementing interface ITlsClientHelloReceivedEventRaiser:

	}
}
