/*
 * Supplies fixed product details and a server-side handler for a received TLS ClientHello. The
 * handler lets an optional inner handler process the hello info first. Then, only if the owner has
 * a ClientHelloReceived subscriber, it raises that event and writes the event's certificate chain
 * and application protocol back into the info.
 */
using System;
using Rebex.Security.Certificates;

namespace htzcw
{
	internal static class ProductInfoProvider
	{
		public static swmce GetProductInfo()
		{
			swmce productInfo = new swmce((weqfy)33554432, "Tls", 9797, "8.0.9797", ".NET 6", (pxlix)1);
			return productInfo;
		}
	}

	internal class ServerClientHelloHandler : achas
	{
		private readonly Rebex.Net.TlsServerSocket socket;
		private readonly IClientHelloOwner owner;
		private readonly achas innerHandler;

		public ServerClientHelloHandler(Rebex.Net.TlsServerSocket p0, IClientHelloOwner p1, achas p2)
		{
			// The socket and owner are required; the inner handler may be null, in which case only
			// the event step runs.
			if ((object)p0 == null)
			{
				throw new global::System.ArgumentNullException("socket");
			}
			if (p1 == null)
			{
				throw new global::System.ArgumentNullException("owner");
			}
			socket = p0;
			owner = p1;
			innerHandler = p2;
		}

		void achas.jxtek(sjstw p0)
		{
			if ((object)p0 == null)
			{
				throw new global::System.ArgumentNullException("info");
			}
			if (innerHandler != null)
			{
				innerHandler.jxtek(p0);
				p0.xzdaj(p0.cnugy);
			}
			// With no subscriber, the info keeps whatever the inner handler set.
			if (!owner.HasClientHelloReceivedHandler)
			{
				return;
			}
			try
			{
				owner.Logger.evinf((Rebex.LogLevel)20, "TLS", "Raising ClientHelloReceived event.");
				Rebex.Net.TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new Rebex.Net.TlsClientHelloReceivedEventArgs(socket, p0);
				owner.OnClientHelloReceived(tlsClientHelloReceivedEventArgs);
				// Values from the event args overwrite those left by the inner handler.
				p0.cnugy = (xtowv<CertificateChain>)tlsClientHelloReceivedEventArgs.kbluc;
				p0.gasdn = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
				owner.Logger.evinf((Rebex.LogLevel)20, "TLS", "Handler of the ClientHelloReceived event finished.");
			}
			catch (Exception ex)
			{
				owner.Logger.evinf((Rebex.LogLevel)40, "TLS", mazok.ogwdu("ClientHelloReceived event handler throws exception: {0}", ex));
				// The exception is logged, then rethrown unchanged so the caller still sees the
				// failure.
				throw;
			}
		}
	}

	internal interface IClientHelloOwner
	{
		bool HasClientHelloReceivedHandler { get; }
		void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs p0);
		xhhlz Logger { get; }
	}
}
