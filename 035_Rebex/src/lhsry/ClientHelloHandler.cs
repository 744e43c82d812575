/*
 * Hooks into ClientHello processing on a TLS server. An optional inner cfnrr handler runs first.
 * Then, if the owner has ClientHelloReceived subscribers, the event is raised with the socket and
 * info. The certificate-chain value and application protocol left in the args are written back
 * into info. Handler exceptions are logged as errors and rethrown.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using System;

namespace lhsry
{
	internal class ClientHelloHandler : cfnrr
	{
		private readonly TlsServerSocket socket;

		private readonly IClientHelloEventSource owner;

		private readonly cfnrr innerHandler;

		public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventSource owner, cfnrr innerHandler)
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
			// innerHandler may be null, in which case only the event runs.
			this.innerHandler = innerHandler;
		}

		void cfnrr.ydini(vqhmk info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			if (innerHandler != null)
			{
				innerHandler.ydini(info);
				info.yvraq(info.rukmk);
			}
			// With no subscribers, whatever the inner handler set stays unchanged.
			if (!owner.HasClientHelloReceivedHandlers)
			{
				return;
			}
			try
			{
				owner.Logger.ahrgq(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
				TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(socket, info);
				owner.RaiseClientHelloReceived(args);
				// Values from the event handlers replace any set by the inner handler.
				info.rukmk = (vyowf<CertificateChain>)args.diouk;
				info.uavhf = args.ApplicationProtocol;
				owner.Logger.ahrgq(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
			}
			catch (Exception ex)
			{
				owner.Logger.ahrgq(LogLevel.Error, "TLS", zrflp.dqlmc("ClientHelloReceived event handler throws exception: {0}", ex));
				throw;
			}
		}
	}
}
