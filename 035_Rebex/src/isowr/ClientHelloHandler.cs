/*
 * Handles an incoming TLS ClientHello by first running an optional inner zywqo and then, if the
 * owner has subscribers, raising its ClientHelloReceived event. Values set by the event's handlers
 * are written back onto the same pwmqn.
 */
using Rebex;
using System;
using Rebex.Net;

namespace isowr
{
	internal class ClientHelloHandler : zywqo
	{
		/// <summary>
		/// Socket and owner are required, but inner may be null, in which case only the event step
		/// runs.
		/// </summary>
		public ClientHelloHandler(TlsServerSocket socket, IClientHelloOwner owner, zywqo inner)
		{
			if (socket == null)
			{
				throw new System.ArgumentNullException("socket");
			}
			if (owner == null)
			{
				throw new System.ArgumentNullException("owner");
			}
			this.socket = socket;
			this.owner = owner;
			this.inner = inner;
		}

		void zywqo.tfihs(pwmqn p0)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException("info");
			}
			if (this.inner != null)
			{
				this.inner.tfihs(p0);
				p0.fsilw(p0.gvsqx);
			}
			if (this.owner.HasClientHelloHandlers)
			{
				try
				{
					this.owner.Logger.eyneh(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(this.socket, p0);
					this.owner.RaiseClientHelloReceived(tlsClientHelloReceivedEventArgs);
					// Copies the handlers' choices back onto p0 so that later steps see them.
					p0.gvsqx = tlsClientHelloReceivedEventArgs.tygcu;
					p0.puble = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
					this.owner.Logger.eyneh(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (System.Exception ex)
				{
					this.owner.Logger.eyneh(LogLevel.Error, "TLS", ikzon.ppwuw("ClientHelloReceived event handler throws exception: {0}", ex));
					// Rethrows after logging, so a failing handler stops the processing of this
					// ClientHello.
					throw;
				}
			}
		}

		private readonly TlsServerSocket socket;

		private readonly IClientHelloOwner owner;

		private readonly zywqo inner;
	}
}
