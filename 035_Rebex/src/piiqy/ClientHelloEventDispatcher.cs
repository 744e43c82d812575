/*
 * Wraps an optional inner vfchk so that each ClientHello passed to ynurj goes first to the inner
 * handler. Then, if the owner has subscribers, the owner raises ClientHelloReceived with this
 * socket and the info. The yreis and ApplicationProtocol values left on the event args are copied
 * back into the info. Handler exceptions are logged and rethrown.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace piiqy
{
	internal class ClientHelloEventDispatcher : vfchk
	{
		/// <summary>
		/// The socket and owner are required; inner may be null, in which case only the event is
		/// raised.
		/// </summary>
		public ClientHelloEventDispatcher(TlsServerSocket socket, IClientHelloEventSource owner, vfchk inner)
		{
			bool flag = socket == null;
			if (flag)
			{
				throw new ArgumentNullException("socket");
			}
			bool flag2 = owner == null;
			if (flag2)
			{
				throw new ArgumentNullException("owner");
			}
			this.socket = socket;
			this.owner = owner;
			this.inner = inner;
		}

		void vfchk.ynurj(kculx info)
		{
			bool flag = info == null;
			if (flag)
			{
				throw new ArgumentNullException("info");
			}
			bool flag2 = this.inner != null;
			if (flag2)
			{
				this.inner.ynurj(info);
				info.vkxby(info.cwmef);
			}
			bool hasHandlers = this.owner.HasClientHelloReceivedHandlers;
			if (hasHandlers)
			{
				try
				{
					this.owner.Log.lfknq(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.RaiseClientHelloReceived(tlsClientHelloReceivedEventArgs);
					// Writes the handler's choices back into info so that later handshake
					// processing sees them.
					info.cwmef = tlsClientHelloReceivedEventArgs.yreis;
					info.vzdht = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
					this.owner.Log.lfknq(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					this.owner.Log.lfknq(LogLevel.Error, "TLS", ebqqb.jlwww("ClientHelloReceived event handler throws exception: {0}", ex));
					throw;
				}
			}
		}

		private readonly TlsServerSocket socket;

		private readonly IClientHelloEventSource owner;

		private readonly vfchk inner;
	}
}
