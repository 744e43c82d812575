/*
 * Wraps an optional inner hfjur so that the owner's ClientHelloReceived event is raised after the
 * inner one has processed the avkvw. The event gets this socket and that object, and the handler
 * results are written back into it.
 */
namespace advmj
{
	using System;
	using Rebex;
	using Rebex.Net;
	
	
	internal class ClientHelloHandler : hfjur
	{
		
		private readonly TlsServerSocket socket;
		
		private readonly IClientHelloOwner owner;
		
		/// <summary>
		/// May be null, in which case only the event step runs.
		/// </summary>
		private readonly hfjur inner;
		
		public ClientHelloHandler(TlsServerSocket p0, IClientHelloOwner p1, hfjur p2)
		{
			if ((object)p0 == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (p1 == null)
			{
				throw new ArgumentNullException("owner");
			}
			this.socket = p0;
			this.owner = p1;
			this.inner = p2;
		}
		
		void hfjur.wimzi(avkvw p0)
		{
			if ((object)p0 == null)
			{
				throw new ArgumentNullException("info");
			}
			if ((object)this.inner != null)
			{
				this.inner.wimzi(p0);
				// This runs only when an inner handler exists, and it runs after that handler has
				// finished.
				p0.xcgyu(p0.mxphz);
			}
			// Skips creating the event args and logging when nothing is subscribed.
			if (this.owner.HasClientHelloHandlers)
			{
				try
				{
					this.owner.Logger.hcxyt(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs eventArgs = new TlsClientHelloReceivedEventArgs(this.socket, p0);
					this.owner.OnClientHelloReceived(eventArgs);
					// Copies the handlers' results back into the info object.
					p0.mxphz = eventArgs.crsai;
					p0.quqsh = eventArgs.ApplicationProtocol;
					this.owner.Logger.hcxyt(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
				}
				catch (Exception e)
				{
					this.owner.Logger.hcxyt(LogLevel.Error, "TLS", olfck.mepdn("ClientHelloReceived event handler throws exception: {0}", e));
					// Rethrows the original exception after logging, so a failing handler ends the
					// processing.
					throw;
				}
			}
		}
	}
}
