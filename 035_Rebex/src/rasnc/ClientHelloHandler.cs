/*
 * Wraps an optional inner liqgo so that, when a hikjt arrives, the inner handler runs first and
 * then the owner's ClientHelloReceived event is raised. The event's zdknv and ApplicationProtocol
 * values are copied back into the info, and any handler exception is logged and rethrown.
 */
using System;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Authentication.ExtendedProtection;

namespace rasnc
{
	using Rebex;
	using rasnc;

	using Rebex.IO;
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;
#pragma warning disable 1591 // Missing XML comment
	internal class ClientHelloHandler : liqgo
	{
		readonly TlsServerSocket socket;
		readonly IClientHelloEventSource owner;
		readonly liqgo inner;

		public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventSource owner, liqgo inner) {
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (owner==null)
			{
				throw new ArgumentNullException("owner");
			}
			this.socket = socket;
			this.owner = owner;
			// Only socket and owner are checked, so inner may be null; the inner step is then
			// skipped.
			this.inner = inner;
		}

		void liqgo.hicca(hikjt info)
		{
			if (info==null)
			{
				throw new ArgumentNullException("info");
			}
			if (inner!=null)
			{
				inner.hicca(info);
				info.queal(info.ezbcl);
			}
			// No event args are built when the owner reports no handlers, so the info keeps
			// whatever the inner step left.
			if (owner.HasClientHelloReceivedHandlers)
			{
				try
				{
					owner.Logger.rxbzw(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(socket, info);
					owner.OnClientHelloReceived(args);
					// These assignments overwrite whatever the inner handler put in ezbcl and
					// xwioj, so the event handler's values win.
					info.ezbcl = (owprj<CertificateChain>)args.zdknv;
					info.xwioj = args.ApplicationProtocol;
					owner.Logger.rxbzw(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception e)
				{
					owner.Logger.rxbzw(LogLevel.Error, "TLS", yvpxt.vjtgr("ClientHelloReceived event handler throws exception: {0}", e));
					// Rethrown after logging so the failure still reaches the caller.
					throw;
				}
			}
		}
	}
}
