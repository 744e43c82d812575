/*
 * Handles a received TLS ClientHello in two stages. An optional inner handler runs first. Then, if
 * the owner has a ClientHelloReceived subscriber, event args wrapping the socket and info are
 * raised through the owner, and the subscriber's certificate and application protocol are copied
 * back into the info. Subscriber exceptions are logged as errors and rethrown.
 */
using System;
using Rebex;
using Rebex.Security;

namespace Rebex.Net.Internal
{
	internal class ClientHelloHandler : IClientHelloHandler
	{
		#region Fields

		private readonly Rebex.Net.TlsServerSocket socket;
		private readonly IClientHelloEventSource owner;
		private readonly IClientHelloHandler innerHandler;

		#endregion

		#region Initialization

		/// <summary>
		/// Socket and owner are required, but innerHandler may be null, in which case only the
		/// owner's event stage runs.
		/// </summary>
		public ClientHelloHandler(Rebex.Net.TlsServerSocket socket, IClientHelloEventSource owner, IClientHelloHandler innerHandler)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");
			if (owner == null)
				throw new ArgumentNullException("owner");

			this.socket = socket;
			this.owner = owner;
			this.innerHandler = innerHandler;
		}

		#endregion

		#region Events

		void IClientHelloHandler.OnClientHelloReceived(ClientHelloInfo info)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			if (this.innerHandler != null)
			{
				this.innerHandler.OnClientHelloReceived(info);

				info.SetServerCertificate(info.ServerCertificate);
			}

			if (this.owner.HasClientHelloReceivedHandler)
			{
				try
				{
					owner.Logger.Write(Rebex.LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");

					Rebex.Net.TlsClientHelloReceivedEventArgs args = new Rebex.Net.TlsClientHelloReceivedEventArgs(this.socket, info);
					this.owner.RaiseClientHelloReceived(args);
					// Results come back only through the args, so an exception in the subscriber
					// leaves the info unchanged by this stage.
					info.ServerCertificate = (Optional<Rebex.Security.Certificates.CertificateChain>)args.InternalServerCertificate;
					info.ApplicationProtocol = args.ApplicationProtocol;

					owner.Logger.Write(Rebex.LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception e)
				{
					owner.Logger.Write(Rebex.LogLevel.Error, "TLS", TextUtil.Format("ClientHelloReceived event handler throws exception: {0}", e));
					throw;
				}
			}
		}

		#endregion
	}
}
