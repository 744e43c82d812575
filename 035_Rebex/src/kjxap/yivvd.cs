using System;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace kjxap
{
	/// <summary>
	/// Proxy type which forwards received events to the inner handler and then raises
	/// the ClientHelloReceived event of the owner (if configured to do so).
	/// </summary>
	class ClientHelloHandlerProxy : wnamk
	{
		readonly TlsServerSocket socket;
		readonly IClientHelloOwner owner;
		readonly wnamk innerHandler;

		public ClientHelloHandlerProxy(TlsServerSocket socket, IClientHelloOwner owner, wnamk innerHandler)
		{
			// The inner handler may be null; socket and owner are required.
			if (socket == null) throw new ArgumentNullException("socket");
			if (owner == null) throw new ArgumentNullException("owner");
			this.socket = socket;
			this.owner = owner;
			this.innerHandler = innerHandler;
		}

		/// <summary>
		/// Runs the inner handler first, then raises ClientHelloReceived if subscribed.
		/// </summary>
		void wnamk.seanr(jepcu info)
		{
			if (info == null) throw new ArgumentNullException("info");

			if (this.innerHandler != null)
			{
				this.innerHandler.seanr(info);
				// Feeds the inner handler's chosen value back through ycboa before the event can
				// replace xzsua.
				info.ycboa(info.xzsua);
			}

			// With no event subscriber, only the inner handler's choices stay in effect.
			if (this.owner.HasClientHelloReceivedHandler)
			{
				try
				{
					this.owner.Log.lrlbf(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					var ea = new TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.OnClientHelloReceived(ea);

					// Set selected certificate and application protocol.
					info.xzsua = (yvhix<CertificateChain>)ea.mffao;
					info.vyvqn = ea.ApplicationProtocol;

					this.owner.Log.lrlbf(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception x)
				{
					this.owner.Log.lrlbf(LogLevel.Error, "TLS", zplxq.thano("ClientHelloReceived event handler throws exception: {0}", x));
					// Rethrown after logging so a failing handler still aborts the handshake.
					throw;
				}
			}
		}
	}

	/// <summary>
	/// Includes the common properties from <see cref="TlsSocket"/> and <see cref="TlsServerSocket"/>.
	/// </summary>
	interface IClientHelloOwner
	{
		bool HasClientHelloReceivedHandler { get; }
		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs ea);
		nnyfc Log { get; } // Log
	}
}
