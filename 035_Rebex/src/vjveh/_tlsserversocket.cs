/*
 * Supplies fixed product metadata for the Tls assembly, and defines a handshake step that wraps an
 * optional inner nassf handler. On each zaxgg call, it runs that inner handler first. Then, if the
 * owner has subscribers, it raises ClientHelloReceived and copies the handler's certificate chain
 * and application protocol back into the negotiation info.
 */
using System;

namespace vjveh
{
	// static class providing assembly metadata
	internal static class ProductInfo
	{
		public static zolpz GetAssemblyInfo()
		{
			return new zolpz(
			waxes.xdtqq,
			"Tls", // productName 
			9709, // release
			"8.0.9709", //version
			".NET Standard 2.0", // targetPlatform
			pxhsy.None // demoMode
			);
		}
	}
}

namespace vjveh
{
	internal class ClientHelloHandler
	: nassf
	{
		public ClientHelloHandler(Rebex.Net.TlsServerSocket socket, IClientHelloEventSource owner, nassf inner)
		{
			if ((object)socket == null)
				throw new ArgumentNullException("socket");
			if (owner == null)
				throw new ArgumentNullException("owner");

			this.socket = socket;
			this.owner = owner;
			this.inner = inner;
		}

		void nassf.zaxgg(ssbrh p0)
		{
			if ((object)p0 == null)
				throw new ArgumentNullException("info");

			// The inner handler runs before the event, so the event handler sees the values the
			// inner handler produced.
			if (this.inner != null)
			{
				this.inner.zaxgg(p0);
				p0.jtije(p0.exaqc);
			}

			if (this.owner.HasClientHelloReceivedHandler)
			{
				try
				{
					this.owner.Logger.ifknb(Rebex.LogLevel.Debug,
						"TLS", "Raising ClientHelloReceived event.");

					Rebex.Net.TlsClientHelloReceivedEventArgs e = 
						new Rebex.Net.TlsClientHelloReceivedEventArgs(this.socket, p0);
					this.owner.OnClientHelloReceived(e);

					// update the certificate chain in the current negotiation process
					p0.exaqc = e.rlehg;
					// Both values are written only if the event handler returns normally.
					p0.ucust = e.ApplicationProtocol;

					this.owner.Logger.ifknb(Rebex.LogLevel.Debug,
						"TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					this.owner.Logger.ifknb(Rebex.LogLevel.Error,
						"TLS", ttpoq.vuaxr("ClientHelloReceived event handler throws exception: {0}", (object)ex));
					// After logging, the exception is rethrown, so a failing event handler aborts
					// this call instead of being swallowed.
					throw;
				}
			}
		}

		private readonly Rebex.Net.TlsServerSocket socket;
		private readonly IClientHelloEventSource owner;
		private readonly nassf inner;
	}
}


namespace vjveh
{
	internal interface IClientHelloEventSource
	{
		/// <summary>
		/// Checked first, so no event args are built when nobody listens.
		/// </summary>
		bool HasClientHelloReceivedHandler { get; }
		void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);
		zerry Logger { get; }
	}
}
