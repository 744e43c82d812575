/*
 * Builds the TLS component's product info, and handles a received client hello: an optional inner
 * handler runs first, then any ClientHelloReceived subscribers on the owner may change the hello
 * info before the handshake goes on. The owner supplies the subscriber check, the event raising
 * and the logger.
 */
using Rebex;
using System;
using Rebex.Security.Certificates;
using Rebex.Net;
using yfzek;
namespace yfzek
{
	internal static class TlsProductInfo
	{
		public static owiaz GetProductInfo()
		{
			return new owiaz(ketir.Tls, "Tls", 9709, "8.0.9709", ".NET 5", usdzm.NetCore);
		}
	}
	internal class ClientHelloHandler : bedqf
	{
		private readonly Rebex.Net.TlsServerSocket socket;

		private readonly IClientHelloOwner owner;

		private readonly bedqf innerHandler;

		/// <summary>
		/// The socket and owner are required; inner may be null, in which case only the event path
		/// runs.
		/// </summary>
		public ClientHelloHandler(Rebex.Net.TlsServerSocket serverSocket, IClientHelloOwner handlerOwner, bedqf inner)
		{
			if ((object)serverSocket == null)
			{
				throw new System.ArgumentNullException("socket");
			}
			if (handlerOwner == null)
			{
				throw new System.ArgumentNullException("owner");
			}
			socket = serverSocket;
			owner = handlerOwner;
			innerHandler = inner;
		}

		void bedqf.zaska(brnoq info)
		{
			if ((object)info == null)
			{
				throw new System.ArgumentNullException("info");
			}
			if ((object)innerHandler != null)
			{
				innerHandler.zaska(info);
				info.gbwng(info.uotdq);
			}
			// Without subscribers, no event args are built and nothing is logged.
			if (owner.HasClientHelloReceivedHandlers)
			{
				try
				{
					owner.Logger.qstru(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(socket, info);
					owner.RaiseClientHelloReceived(tlsClientHelloReceivedEventArgs);
					// Copies the subscriber's choices back into the info, so edits to the event
					// args take effect.
					info.uotdq = tlsClientHelloReceivedEventArgs.emeyf;
					info.ebjaf = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
					owner.Logger.qstru(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (System.Exception ex)
				{
					owner.Logger.qstru(LogLevel.Error, "TLS", mgbii.zfscf("ClientHelloReceived event handler throws exception: {0}", ex));
					// Rethrows after logging, so a failing subscriber stops the client hello
					// handling.
					throw;
				}
			}
		}
	}
	internal interface IClientHelloOwner
	{
		bool HasClientHelloReceivedHandlers { get; }

		void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs e);

		fmlqs Logger { get; }
	}
}
