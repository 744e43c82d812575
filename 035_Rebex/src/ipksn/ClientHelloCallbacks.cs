/*
 * Runs an optional inner callback object, then raises the owner's ClientHelloReceived event when a
 * handler is attached, and copies the handler's certificate chain and application protocol back
 * into the info. Handler exceptions are logged and rethrown.
 */
using System;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Net;
using ipksn;

namespace ipksn
{
	internal class ClientHelloCallbacks : mftde
	{
		private readonly Rebex.Net.TlsServerSocket socket;
		private readonly IClientHelloEventSource owner;
		private readonly mftde baseCallbacks;

		public ClientHelloCallbacks(Rebex.Net.TlsServerSocket socket, IClientHelloEventSource owner, mftde baseCallbacks)
		{
			if ((object)socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}
			this.socket = socket;
			this.owner = owner;
			// baseCallbacks may be null, unlike socket and owner; in that case only the event is
			// raised.
			this.baseCallbacks = baseCallbacks;
		}

		void mftde.idnch(qndql info)
		{
			if ((object)info == null)
			{
				throw new ArgumentNullException("info");
			}
			if ((object)baseCallbacks != null)
			{
				baseCallbacks.idnch(info);
				info.biwlj(info.ooisg);
			}
			if (owner.HasClientHelloReceivedHandler)
			{
				try
				{
					owner.Logger.wkall(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(socket, info);
					owner.OnClientHelloReceived(args);
					// Values the handler left in the args replace those in info, overwriting
					// anything the inner callbacks set.
					info.ooisg = (fouyj<CertificateChain>)args.ldoyy;
					info.eerhx = args.ApplicationProtocol;
					owner.Logger.wkall(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					owner.Logger.wkall(LogLevel.Error, "TLS", bxmtq.fjgyh("ClientHelloReceived event handler throws exception: {0}", ex));
					// A bare throw keeps the original stack trace after logging.
					throw;
				}
			}
		}
	}
}
