using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace ngdbf
{
	/// <summary>
	/// <b>TlsServerHandshakeHandler</b> A handler for the TLS Handshake.
	/// </summary>
	internal class TlsServerHandshakeHandler : xaueu
	{
		private readonly TlsServerSocket socket;
		private readonly ITlsServerHandshakeOwner owner;
		private readonly xaueu defaultHandler;

		/// <summary>
		/// <b>TlsServerHandshakeHandler</b> Constructor
		/// </summary>
		public TlsServerHandshakeHandler(TlsServerSocket socket, ITlsServerHandshakeOwner owner, xaueu defaultHandler)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");
			if (owner == null)
				throw new ArgumentNullException("owner");

			this.socket = socket;
			this.owner = owner;
			this.defaultHandler = defaultHandler;
		}

		/// <summary>
		/// <b>HandleClientHello</b>.
		/// If there is a default handler for the Client Hello message, that default handler is triggered.
		/// Then, if requested by the owner, the server emits a TlsClientHelloReceived event and applies the certificate chain and application protocol chosen by its handlers.
		/// </summary>
		void xaueu.bnukt(vostn p0)
		{
			// The check reports the parameter under the name "info".
			if (p0 == null)
				throw new ArgumentNullException("info");
			
			// trigger default handler if necessary
			if (defaultHandler != null)
			{
				// When the default handler runs, it may pick a certificate chain; feeding that
				// result back through nfjpu keeps it in effect when no event handler replaces it.
				defaultHandler.bnukt(p0);
				p0.nfjpu(p0.iivew);
			}

			// emit an event indicating that a ClientHello message has been received.
			if (owner.RaisesClientHelloReceived)
			{
				try
				{
					owner.Logger.bigad(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					// The event args are built from the hello info, so handlers start from
					// whatever the default handler already chose.
					TlsClientHelloReceivedEventArgs cha = new TlsClientHelloReceivedEventArgs(socket, p0);
					owner.OnClientHelloReceived(cha);
					// Whatever the handler leaves in the event args is copied back unchanged, even
					// when that value is null.
					p0.iivew = cha.cqphl;
					p0.dmlkw = cha.ApplicationProtocol;
					owner.Logger.bigad(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch(Exception x)
				{
					owner.Logger.bigad(LogLevel.Error, "TLS", zijxw.zgsjr("ClientHelloReceived event handler throws exception: {0}", x));
					// The exception is rethrown after logging, so a failing event handler aborts
					// the handshake.
					throw;
				}
			}
		}
	}	
}
