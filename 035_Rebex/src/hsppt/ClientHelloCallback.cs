/*
 * Chains onto a TLS server socket's client-hello handling: any earlier callback runs first, then,
 * only when the owner reports handlers, an event is raised with the socket and hello info. The
 * handler's choices are then written back into that same info object.
 */
using System;
using piaxo;
using Rebex;
using Rebex.Net;

namespace hsppt;

internal class ClientHelloCallback : yfzzi
{
	private readonly TlsServerSocket socket;

	private readonly IClientHelloOwner owner;

	private readonly yfzzi previousCallback;

	void yfzzi.fhupf(axqfs info)
	{
		if (info == null)
		{
			throw new ArgumentNullException("info");
		}
		if (previousCallback != null)
		{
			previousCallback.fhupf(info);
			info.ovktu(info.hxkek);
		}
		// With no handlers, the info stays as the earlier callback left it.
		if (!owner.HasClientHelloHandlers)
		{
			return;
		}
		try
		{
			owner.Logger.smvny(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
			TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs2 = new TlsClientHelloReceivedEventArgs(socket, info);
			owner.RaiseClientHelloReceived(tlsClientHelloReceivedEventArgs2);
			// Copies the handler's results back into the info, so later handshake steps see them.
			info.hxkek = tlsClientHelloReceivedEventArgs2.vfglm;
			info.ztfjt = tlsClientHelloReceivedEventArgs2.ApplicationProtocol;
			owner.Logger.smvny(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
		}
		catch (Exception ex)
		{
			owner.Logger.smvny(LogLevel.Error, "TLS", izhqy.rmvny("ClientHelloReceived event handler throws exception: {0}", ex));
			// Rethrows after logging, so a handler failure reaches the caller.
			throw;
		}
	}

	public ClientHelloCallback(TlsServerSocket socket, IClientHelloOwner owner, yfzzi oldCallback)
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
		// A null previous callback is allowed and simply skips chaining.
		previousCallback = oldCallback;
	}
}
