/*
 * Provides version data for the Tls product and a client hello handler that first runs an optional
 * inner iagqj handler and then raises the ClientHelloReceived event through an
 * IClientHelloEventOwner. Values set by the event handler are copied back into the pjdgx info.
 */
using System;
using System.Net.Sockets;
using System.Net.Security;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;

namespace efdil
{
	internal static class TlsProductInfo
	{
		public static efdil.mhvue GetVersionInfo()
		{
			return new efdil.mhvue(efdil.jkcom.mifeq, "Tls", 9119, "7.0.9119", ".NET Standard 2.1", efdil.hqetv.guzgi);
		}
	}
	internal class ClientHelloHandler : efdil.iagqj
	{
		private readonly Rebex.Net.TlsServerSocket socket;
		private readonly efdil.IClientHelloEventOwner owner;
		private readonly efdil.iagqj inner;
		/// <summary>
		/// The socket and owner are required, but inner may be null, in which case only the event
		/// path runs.
		/// </summary>
		public ClientHelloHandler(Rebex.Net.TlsServerSocket socket, efdil.IClientHelloEventOwner owner, efdil.iagqj inner)
		{
			if (socket == null)
			{
				throw new System.ArgumentNullException("socket");
			}
			if (owner == null)
			{
				throw new System.ArgumentNullException("owner");
			}
			this.socket = socket;
			this.owner = owner;
			this.inner = inner;
		}
		void efdil.iagqj.qlnpa(efdil.pjdgx info)
		{
			if (info == null)
			{
				throw new System.ArgumentNullException("info");
			}
			if (this.inner != null)
			{
				this.inner.qlnpa(info);
				info.egeqh(info.ylteg);
			}
			// The event runs after the inner handler, so the handler sees the inner handler's
			// results.
			if (this.owner.HasClientHelloReceivedHandler)
			{
				try
				{
					this.owner.Logger.oirmc(Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					Rebex.Net.TlsClientHelloReceivedEventArgs args = new Rebex.Net.TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.OnClientHelloReceived(args);
					// The handler's ylteg and pmztz values replace whatever the inner handler
					// left.
					info.ylteg = (efdil.sztqd<Rebex.Security.Certificates.CertificateChain>)args.tiier;
					info.pmztz = args.ApplicationProtocol;
					this.owner.Logger.oirmc(Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (System.Exception ex)
				{
					this.owner.Logger.oirmc(Rebex.LogLevel.Error, "TLS", efdil.gneqx.fkpxx("ClientHelloReceived event handler throws exception: {0}", ex));
					// Rethrowing after logging lets the handler's failure reach the caller.
					throw;
				}
			}
		}
	}
	/// <summary>
	/// Lets the handler check for subscribers, raise the event and log through the owner.
	/// </summary>
	internal interface IClientHelloEventOwner
	{
		bool HasClientHelloReceivedHandler
		{
			get;
		}
		void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs args);
		efdil.anphm Logger
		{
			get;
		}
	}
}
