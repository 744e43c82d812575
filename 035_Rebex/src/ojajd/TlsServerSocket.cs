/*
 * Runs an optional inner vdlsc handler on the received oefrg info, then raises the owner's
 * ClientHelloReceived event, but only if the owner reports a subscriber. The event args wrap the
 * socket and the info, and values the handler sets in the args are copied back into info. The
 * owner interface supplies the subscriber check, the event dispatch and the logger.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace ojajd
{
	internal interface IClientHelloEventOwner
	{
		bool HasClientHelloReceivedHandler
		{
			get;
		}

		void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);

		wzmec Logger
		{
			get;
		}
	}

	internal class ClientHelloHandler : vdlsc
	{
		private readonly Rebex.Net.TlsServerSocket socket;

		private readonly IClientHelloEventOwner owner;

		private readonly vdlsc innerHandler;

		public ClientHelloHandler(Rebex.Net.TlsServerSocket socket, IClientHelloEventOwner owner, vdlsc innerHandler)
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
			this.innerHandler = innerHandler;
		}

		void vdlsc.owqoj(oefrg info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			if (innerHandler != null)
			{
				innerHandler.owqoj(info);
				info.pomum(info.rcnhk);
			}
			// With no subscriber, info keeps whatever the inner handler left in it.
			if (!owner.HasClientHelloReceivedHandler)
			{
				return;
			}
			try
			{
				owner.Logger.hmepc(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
				Rebex.Net.TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new Rebex.Net.TlsClientHelloReceivedEventArgs(socket, info);
				owner.OnClientHelloReceived(tlsClientHelloReceivedEventArgs);
				// Overwrites both fields in info with the values the handler left in the args.
				info.rcnhk = tlsClientHelloReceivedEventArgs.rdeqi;
				info.cuuku = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
				owner.Logger.hmepc(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
			}
			catch (Exception ex)
			{
				owner.Logger.hmepc(LogLevel.Error, "TLS", abngp.mhwxy("ClientHelloReceived event handler throws exception: {0}", ex));
				// Logs first, then rethrows, so a failing handler still aborts this call.
				throw;
			}
		}
	}
}
