/*
 * Passes a received TLS client hello to an optional chained callback, then to the owner's
 * ClientHelloReceived event. Values that handlers leave in the event args are copied back onto
 * info, and handler exceptions are logged and rethrown.
 */
using System;
using Rebex;
using Rebex.Net;

namespace rfovq
{
	/// <summary>
	/// Client hello received event implementation which calls user registered callback.
	/// </summary>
	internal class ClientHelloReceivedCallback : feywx
	{
		private readonly TlsServerSocket socket;
		private readonly IClientHelloEventSource owner;
		private readonly feywx chainedCallback;

		public ClientHelloReceivedCallback(TlsServerSocket socket, IClientHelloEventSource owner, feywx chainedCallback)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");

			if (owner == null)
				throw new ArgumentNullException("owner");

			this.socket = socket;
			this.owner = owner;
			// Null is allowed here, in which case only the owner's event runs.
			this.chainedCallback = chainedCallback;
		}

		void feywx.lwwot(jvddv info)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			if (chainedCallback != null)
			{
				chainedCallback.lwwot(info);
				info.vcioh(info.oekop);
			}

			if (owner.HasClientHelloReceivedHandlers)
			{
				try
				{
					owner.Logger.znfxu(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(socket, info);
					owner.RaiseClientHelloReceived(e);

					// These values are copied back only when handlers ran; otherwise info keeps
					// what the chained callback set.
					info.oekop = e.cvzep;
					info.udmyb = e.ApplicationProtocol;

					owner.Logger.znfxu(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					owner.Logger.znfxu(LogLevel.Error, "TLS", oewvd.hsdkl("ClientHelloReceived event handler throws exception: {0}", ex));
					// A bare throw keeps the original stack trace for the caller.
					throw;
				}
			}
		}
	}
}
