/*
 * Runs an optional inner vnjuk handler on the received info, then raises ClientHelloReceived on
 * the owner only if it has subscribers. It copies the event's certificate source and application
 * protocol back into info. Exceptions from event handlers are logged as errors and rethrown.
 */
using System;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace sihpa
{
	internal class ClientHelloHandler : vnjuk
	{
		private readonly TlsServerSocket socket;

		private readonly IClientHelloOwner owner;

		private readonly vnjuk inner;

		public ClientHelloHandler(TlsServerSocket socket, IClientHelloOwner owner, vnjuk inner) : base()
		{
			if (((object)socket)is null){
				throw new ArgumentNullException("socket");
			}
			if (owner is null){
				throw new ArgumentNullException("owner");
			}
			this.socket = socket;
			this.owner = owner;
			// inner may be null; fwrpp then skips delegation.
			this.inner = inner;
		}

		void vnjuk.fwrpp(wpkuu info)
		{
			if (((object)info)is null){
				throw new ArgumentNullException("info");
			}
			// Inner runs first, so the event handler sees and can override its result.
			if (!((object)inner is null)){
				inner.fwrpp(info);
				info.uuwct(info.ocyqo);
			}
			if (owner.HasClientHelloHandlers){
				try{
					owner.Logger.qtraq(Rebex.LogLevel.Debug,"TLS","Raising ClientHelloReceived event.");
					TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(socket,info);
					owner.OnClientHelloReceived(args);
					// Overwrites whatever inner stored in ocyqo and brtvq.
					info.ocyqo = (xcdvo<CertificateChain>)args.tfaum;
					info.brtvq = args.ApplicationProtocol;
					owner.Logger.qtraq(Rebex.LogLevel.Debug,"TLS","Handler of the ClientHelloReceived event finished.");
				} catch (Exception ex){
					owner.Logger.qtraq(Rebex.LogLevel.Error,"TLS",oxxng.zjqoq("ClientHelloReceived event handler throws exception: {0}",(object)ex));
					// A bare throw keeps the original stack trace for the caller.
					throw;
				}
			}
		} 
	}
}
