/*
 * Chooses the server certificate for a TLS server socket when a client hello arrives. An optional
 * inner selector runs first, and the chain it leaves in ukyoa is passed to igfdo. Then, if the
 * owner enables the ClientHelloReceived event, the event runs and its handler's certificate chain
 * and application protocol replace those values in info.
 */
namespace nwfws
{
	using System;
	using Rebex;
	using Rebex.Security.Certificates;
	using Rebex.Net;

	/// <summary>
	/// Selects the server certificate and raises the ClientHelloReceived event of a <see cref="TlsServerSocket"/>.
	/// </summary>
	internal class bvbvz : jkdxa
	{
		private readonly nojxr owner;
		private readonly TlsServerSocket socket;
		private readonly jkdxa certificateSelector;

		public bvbvz(TlsServerSocket socket, nojxr owner, jkdxa serverCertificateSelector)
		{
			if (socket == null)
				throw new ArgumentNullException(nameof(socket));
			if (owner == null)
				throw new ArgumentNullException(nameof(owner));

			this.socket = socket;
			this.owner = owner;
			// The selector may be null, in which case the selection step is skipped.
			this.certificateSelector = serverCertificateSelector;
		}

		void jkdxa.sisyq(wbezu info)
		{
			// Defensive programming
			if (info == null)
				throw new ArgumentNullException(nameof(info));

			if (this.certificateSelector != null)
			{
				this.certificateSelector.sisyq(info);
				// Passes the value the inner selector left in ukyoa to igfdo, before any event
				// handler can replace it.
				info.igfdo(info.ukyoa);
			}
			if (this.owner.ajfax)
			{
				try
				{
					this.owner.wvbam.qxvxo(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
					var argsClientHello = new TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.nmdfn(argsClientHello);
					info.ukyoa = (caosu<CertificateChain>)argsClientHello.xihxw;
					info.vopkj = argsClientHello.ApplicationProtocol;
					this.owner.wvbam.qxvxo(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					this.owner.wvbam.qxvxo(LogLevel.Error, "TLS", zepnt.hmtfl("ClientHelloReceived event handler throws exception: {0}", ex));
					// Rethrows after logging, so the handler's failure reaches the caller of
					// sisyq.
					throw;
				}
			}
		}
	}
}
