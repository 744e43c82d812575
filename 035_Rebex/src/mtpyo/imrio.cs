/*
 * Handles an incoming TLS ClientHello on a server socket. The info first goes to the optional
 * inner handler. It then goes to the owner's ClientHelloReceived event, but only when a handler is
 * attached. Values set on the event args are copied back into the info, and handler exceptions are
 * logged and rethrown.
 */
using System;

namespace mtpyo
{
	internal class imrio : pnadt
	{
		private readonly Rebex.Net.TlsServerSocket socket;
		private readonly vfqpv owner;
		private readonly pnadt inner;

		public imrio(Rebex.Net.TlsServerSocket socket, vfqpv owner, pnadt inner)
		{
			if ((object)socket == null) throw new ArgumentNullException("socket");
			// Only inner may be null, and a null inner handler is skipped.
			if (owner == null) throw new ArgumentNullException("owner");

			this.socket = socket;
			this.owner = owner;
			this.inner = inner;
		}

		void pnadt.snvhv(uvekc info)
		{
			if ((object)info == null) throw new ArgumentNullException("info");

			// pass to the inner handler first (only if set)
			if ((object)this.inner != null)
			{
				this.inner.snvhv(info);
				info.wlgeu(info.xoviz);
			}

			// raise ClientHelloReceived event; only if set
			if (this.owner.bsbvg)
			{
				try
				{
					this.owner.pzkji.vfcel(Rebex.LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");

					var e = new Rebex.Net.TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.mucgo(e);

					// These values from the event args overwrite whatever the inner handler left
					// in info.
					info.xoviz = e.ptfgh;
					info.pgjxu = e.ApplicationProtocol;

					this.owner.pzkji.vfcel(Rebex.LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					this.owner.pzkji.vfcel(Rebex.LogLevel.Error, "TLS", vpfio.vupeh("ClientHelloReceived event handler throws exception: {0}", ex));
					// Rethrowing keeps the original stack trace and lets the failure reach the
					// caller.
					throw;
				}
			}
		}
	}
}
