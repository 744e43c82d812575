/*
 * Processes a client hello on a TLS server socket: it first runs the optional next handler in the
 * chain. Then, only if the owner has subscribers, it raises ClientHelloReceived and copies the
 * event's pfeia and ApplicationProtocol values back into the info object. Exceptions from
 * subscribers are logged at error level and rethrown.
 */
using System;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace apmjh
{
	// Token: 0x0200001C RID: 28
	internal class ClientHelloHandler : kjphw {
		// Token: 0x06000354 RID: 852 RVA: 0x00012950 File Offset: 0x00010B50
		public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventSource owner, kjphw nextHandler)
		{
			// Only socket and owner are required, while nextHandler may be null, which makes this
			// the last handler in the chain.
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
			this.nextHandler = nextHandler;
		}

		// Token: 0x06000355 RID: 853 RVA: 0x000129A0 File Offset: 0x00010BA0
		void kjphw.lykcr(uqhti info) {
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			if (this.nextHandler != null)
			{
				this.nextHandler.lykcr(info);
				// This runs after the chained handler, so ltgcm gets pfeia as that handler left
				// it.
				info.ltgcm(info.pfeia);
			}
			// Without subscribers, no event arguments are built, nothing is logged and info keeps
			// the chain's values.
			if (this.owner.HasClientHelloReceivedHandlers)
			{
				try
				{
					this.owner.Logger.kajjn(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.OnClientHelloReceived(e);
					// The event's values overwrite info, so whatever a subscriber set replaces the
					// chained handler's result.
					info.pfeia = e.xnump;
					info.jjbcr = e.ApplicationProtocol;
					this.owner.Logger.kajjn(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					this.owner.Logger.kajjn(LogLevel.Error, "TLS", naxok.rxbph("ClientHelloReceived event handler throws exception: {0}", ex));
					// A bare rethrow keeps the original stack trace and hands the failure back to
					// the caller after logging.
					throw;
				}
			}
		}

		// Token: 0x04000156 RID: 342
		private readonly TlsServerSocket socket;

		// Token: 0x04000157 RID: 343
		private readonly IClientHelloEventSource owner;

		// Token: 0x04000158 RID: 344
		private readonly kjphw nextHandler;
	}
}
