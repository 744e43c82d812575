/*
 * Intercepts a TLS server's client-hello callback: an optional inner callback runs first, then,
 * only when the owner reports a handler, the ClientHelloReceived event is raised with the socket
 * and hello info. Values the handler leaves on the event args are copied back into the info, so
 * they replace whatever the inner callback set. A handler exception is logged as an error and
 * rethrown unchanged.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace jidgw;

internal class ClientHelloCallbackWrapper : hhekd
{
	private readonly TlsServerSocket _socket;

	private readonly IClientHelloEventSource _owner;

	private readonly hhekd _wrappedCallbacks;

	public ClientHelloCallbackWrapper(TlsServerSocket socket, IClientHelloEventSource owner, hhekd wrappedCallbacks)
	{
		if ((object)socket == null)
		{
			throw new ArgumentNullException("socket");
		}
		if (owner == null)
		{
			throw new ArgumentNullException("owner");
		}
		_socket = socket;
		_owner = owner;
		// Null is allowed here; the inner callback step is then skipped.
		_wrappedCallbacks = wrappedCallbacks;
	}

	void hhekd.okrqt(yfnkx info)
	{
		if (info == null)
		{
			throw new ArgumentNullException("info");
		}
		if ((object)_wrappedCallbacks != null)
		{
			_wrappedCallbacks.okrqt(info);
			info.uqulu(info.mauzb);
		}
		if (!_owner.HasClientHelloHandler)
		{
			return;
		}
		try
		{
			_owner.Logger.zzjgb(LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
			TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(_socket, info);
			_owner.OnClientHelloReceived(tlsClientHelloReceivedEventArgs);
			info.mauzb = (afsog<CertificateChain>)tlsClientHelloReceivedEventArgs.ptexr;
			info.gfzuj = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
			_owner.Logger.zzjgb(LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
		}
		catch (Exception ex)
		{
			_owner.Logger.zzjgb(LogLevel.Error, "TLS", vykux.oyuwq("ClientHelloReceived event handler throws exception: {0}", ex));
			throw;
		}
	}
}
