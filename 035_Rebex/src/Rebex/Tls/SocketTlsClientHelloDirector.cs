using System;
using Rebex.Tls.Protocol;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.Tls
{
	/// <summary>
	/// Implementation of <b>ITlsClientHelloHandler</b> for standard .NET sockets.
	/// </summary>
	internal class SocketTlsClientHelloDirector : ITlsClientHelloHandler
	{
		/// <summary>
		/// Initializes a new instance of the <b>SocketTlsClientHelloDirector</b> class.
		/// </summary>
		/// <param name="socket">Owner <b>TlsServerSocket</b> object.</param>
		/// <param name="owner">Object that raises the events of the socket.</param>
		/// <param name="externalHandler">External <b>ITlsClientHelloHandler</b> object.</param>
		public SocketTlsClientHelloDirector(TlsServerSocket socket, ITlsServerSocketOwner owner, ITlsClientHelloHandler externalHandler)
		{
			if ((socket == null))
			{
				throw new ArgumentNullException("socket");
			}
			if ((owner == null))
			{
				throw new ArgumentNullException("owner");
			}
			this.socket = socket;
			this.owner = owner;
			this.externalHandler = externalHandler;
		}

		/// <summary>
		/// Causes the client hello handler to do its job - resolve an event or make a decision.
		/// </summary>
		/// <param name="info">Information provided by a client upon request.</param>
		void ITlsClientHelloHandler.HandleClientHello(TlsClientHelloInfo info)
		{
			if ((info == null))
			{
				throw new ArgumentNullException("info");
			}
			// The external handler is optional; when it is absent, only the event can choose the
			// certificate.
			if ((this.externalHandler != null))
			{
				this.externalHandler.HandleClientHello(info);
				// Applies whatever certificate the external handler left in the info, so it takes
				// effect before the event runs.
				info.ApplyServerCertificate(info.ServerCertificate);
			}
			// The event args are only built when someone is subscribed, so without handlers the
			// info keeps the external handler's choices.
			if (this.owner.HasClientHelloReceivedHandlers)
			{
				try
				{
					this.owner.LogWriter.Write(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.OnClientHelloReceived(args);
					// Event results overwrite the external handler's certificate and protocol, so
					// the event handler has the final say.
					info.ServerCertificate = (ValueSource<CertificateChain>)args.ServerCertificateSource;
					info.ApplicationProtocol = args.ApplicationProtocol;
					this.owner.LogWriter.Write(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception ex)
				{
					// The exception is logged and then rethrown unchanged, so the handshake still
					// fails with the original stack.
					this.owner.LogWriter.Write(LogLevel.Error, "TLS", StringUtil.Format("ClientHelloReceived event handler throws exception: {0}", ex));
					throw;
				}
			}
		}

		private readonly TlsServerSocket socket;

		private readonly ITlsServerSocketOwner owner;

		private readonly ITlsClientHelloHandler externalHandler;
	}
}
