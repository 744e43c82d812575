/*
 * Lets a TLS server socket react to a client hello. The visitor first hands the hello to an
 * optional next visitor. Then, if the owner has handlers, it raises the owner's
 * ClientHelloReceived event and copies the handler's certificate chain and application protocol
 * back into the hello info.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.Internal
{
	class ClientHelloVisitor : ITlsHelloVisitor
	{
		readonly TlsServerSocket socket;
		readonly IClientHelloOwner owner;
		readonly ITlsHelloVisitor next;

		public ClientHelloVisitor(TlsServerSocket socket, IClientHelloOwner owner, ITlsHelloVisitor next)
		{
			if (socket == null) throw new ArgumentNullException("socket");
			if (owner == null) throw new ArgumentNullException("owner");

			this.socket = socket;
			this.owner = owner;
			this.next = next;
		}

		void ITlsHelloVisitor.VisitClientHello(TlsHelloInfo info)
		{
			if (info == null) throw new ArgumentNullException("info");

			if (next != null)
			{
				next.VisitClientHello(info);
				// Passes the chain that the next visitor left on info to AcceptCertificateChain,
				// before any event handler can replace it.
				info.AcceptCertificateChain(info.CertificateChain);
			}
			if (owner.HasClientHelloReceivedHandlers)
			{
				try
				{
					owner.Logger.Write(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");

					TlsClientHelloReceivedEventArgs h = new TlsClientHelloReceivedEventArgs(socket, info);
					owner.OnClientHelloReceived(h);
					// The values in the args replace those on info even when no handler assigned
					// them.
					info.CertificateChain = (SecureReference<CertificateChain>)h.ServerCertificateChain;
					info.ApplicationProtocol = h.ApplicationProtocol;

					owner.Logger.Write(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception e)
				{
					owner.Logger.Write(LogLevel.Error, "TLS", String.Format("ClientHelloReceived event handler throws exception: {0}", e));
					// A bare rethrow keeps the original stack trace, so the failure still reaches
					// the caller after it is logged.
					throw;
				}
			}
		}
	}

	interface IClientHelloOwner
	{
		bool HasClientHelloReceivedHandlers { get; }
		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);
		LogWriter Logger { get; }
	}
}
