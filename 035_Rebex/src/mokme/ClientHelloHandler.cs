/*
 * Handles a received TLS client hello for a server socket. It first passes the hello to an
 * optional inner handler. Then, only if the owner reports a subscriber, it raises the owner's
 * ClientHelloReceived event and writes the args' baipr and ApplicationProtocol back into the info.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
namespace mokme
{
	internal class ClientHelloHandler : avqhz
	{
		private readonly TlsServerSocket socket;
		private readonly IClientHelloEventOwner owner;
		private readonly avqhz innerHandler;
		public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventOwner owner, avqhz innerHandler)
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
			// innerHandler is not checked; when it is null, no delegation happens.
			this.innerHandler = innerHandler;
		}
		void avqhz.drwoy(gythl info)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			if (innerHandler != null)
			{
				innerHandler.drwoy(info);
				info.gzsmc(info.yhaqa);
			}
			if (!owner.HasClientHelloHandler)
			{
				return;
			}
			try
			{
				owner.Logger.mhmfh(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
				TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(socket, info);
				owner.OnClientHelloReceived(tlsClientHelloReceivedEventArgs);
				info.yhaqa = tlsClientHelloReceivedEventArgs.baipr;
				info.fuyfl = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
				owner.Logger.mhmfh(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
			}
			catch (Exception ex)
			{
				owner.Logger.mhmfh(LogLevel.Error, "TLS", $"ClientHelloReceived event handler throws exception: {ex}");
				// The failure is logged at Error level, then rethrown unchanged to the caller.
				throw;
			}
		}
	}
}
