/*
 * Runs an optional inner client-hello handler, then raises the owner's ClientHelloReceived event,
 * passing the socket and the same info object. Whatever certificate chain and application protocol
 * the event arguments hold afterwards are copied back into info, so the event handler overrides
 * any earlier choice.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
namespace fxjsd
{
	internal class ClientHelloHandler : jimjy
	{
		private readonly TlsServerSocket socket;

		private readonly IClientHelloEventOwner owner;

		private readonly jimjy innerHandler;

		/// <summary>
		/// innerHandler may be null, in which case only the event runs; socket and owner must not
		/// be null.
		/// </summary>
		public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventOwner owner, jimjy innerHandler)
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
			this.innerHandler = innerHandler;
		}

		void jimjy.weisa(tfrfa info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			if (this.innerHandler != null)
			{
				this.innerHandler.weisa(info);
				info.nasvy(info.otwmw);
			}
			// Without a subscribed handler, info keeps whatever the inner handler left in it.
			if (!this.owner.HasClientHelloReceivedHandler)
			{
				return;
			}
			try
			{
				this.owner.LogWriter.nnmqj(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
				TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(this.socket, info);
				this.owner.OnClientHelloReceived(tlsClientHelloReceivedEventArgs);
				// Assigning after the event lets the subscriber's selection replace the value the
				// inner handler produced.
				info.otwmw = (ezwqd<CertificateChain>)tlsClientHelloReceivedEventArgs.axjqa;
				info.uzxve = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
				this.owner.LogWriter.nnmqj(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
			}
			catch (Exception ex)
			{
				// The exception is logged at Error level and then rethrown, so the handshake sees
				// the failure.
				this.owner.LogWriter.nnmqj(LogLevel.Error, "TLS", mowof.fcwad("ClientHelloReceived event handler throws exception: {0}", ex));
				throw;
			}
		}
	}
}
