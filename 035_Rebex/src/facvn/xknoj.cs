/*
 * Builds a fixed descriptor from constants, and turns a TLS server socket's client-hello
 * notification into a ClientHelloReceived event. kueoz first passes each hello info to an optional
 * inner handler. Then, if the owner's yksum flag is set, it raises the event through the owner and
 * copies the handler's certificate-chain value and application protocol back into the info. Any
 * exception from the event is logged at error level and rethrown.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

using facvn;

#pragma warning disable 1591
namespace facvn
{
	internal static class xknoj
	{
		public static goxyi wigfy()
		{
			return new goxyi(
				kccbf.SSL,
				"Tls",
				9147,
				"7.0.9147",
				".NET Framework 3.5 SP1",
				vavbz.Trial
				);
		}
	}
	internal class kueoz : okymf
	{
		private readonly TlsServerSocket socket;
		private readonly csqtv owner;
		private readonly okymf notificationHandler;
		/// <summary>
		/// Socket and owner must be non-null; the notification handler may be null, and then only
		/// the event path runs.
		/// </summary>
		public kueoz(TlsServerSocket socket, csqtv owner, okymf notificationHandler)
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
			this.notificationHandler = notificationHandler;
		}
		void okymf.lyenc(nzbph info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			// The inner handler runs first, so the event handler sees any values it set.
			if ((this.notificationHandler != null))
			{
				this.notificationHandler.lyenc(info);
				info.hslsw(info.yycdt);
			}
			if (this.owner.yksum)
			{
				try
				{
					this.owner.xagme.fbxqa(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.vslxt(e);
					info.yycdt = (dvqwn<CertificateChain>)e.saphn;
					info.wvlvi = e.ApplicationProtocol;
					this.owner.xagme.fbxqa(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					this.owner.xagme.fbxqa(LogLevel.Error, "TLS", qnsmh.yjuef("ClientHelloReceived event handler throws exception: {0}", ex));
					throw;
				}
			}
		}
	}
	internal interface csqtv
	{
		bool yksum
		{
			get;
		}
		void vslxt(TlsClientHelloReceivedEventArgs e);
		kmgbp xagme
		{
			get;
		}
	}
}
#pragma warning restore 1591
