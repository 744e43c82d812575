/*
 * Passes each incoming ClientHello info through an optional inner receiver first. Then, if the
 * owner has subscribers, it raises the owner's ClientHelloReceived event and copies the handler's
 * choices back into the info.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using System;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;

namespace ioqcn
{
	internal class ClientHelloReceiverWrapper : gvjzk
	{
		private readonly TlsServerSocket socket;

		private readonly IClientHelloEventOwner owner;

		private readonly gvjzk originalReceiver;

		public ClientHelloReceiverWrapper(TlsServerSocket socket, IClientHelloEventOwner owner, gvjzk originalReceiver)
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
			this.originalReceiver = originalReceiver;
		}

		void gvjzk.jrlhi(urczf info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			if (originalReceiver != null)
			{
				originalReceiver.jrlhi(info);
				// This runs after the inner receiver, so hxlmn receives whatever zoorh value that
				// receiver left.
				info.hxlmn(info.zoorh);
			}
			// With no subscribers, no event args are built and the info keeps any values set
			// above.
			if (!owner.HasClientHelloReceivedHandlers)
			{
				return;
			}
			try
			{
				owner.Logger.kjtni(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
				TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(socket, info);
				owner.OnClientHelloReceived(args);
				// The handler's results overwrite values the inner receiver may have set.
				info.zoorh = args.mogrk;
				info.fddfg = args.ApplicationProtocol;
				owner.Logger.kjtni(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
			}
			catch (Exception ex)
			{
				owner.Logger.kjtni(LogLevel.Error, "TLS", rwrgu.fxytp("ClientHelloReceived event handler throws exception: {0}", ex));
				// The exception is logged, then rethrown unchanged to the caller.
				throw;
			}
		}
	}
}
