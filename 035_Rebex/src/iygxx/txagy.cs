/*
 * Wraps an optional inner cyzhp so that client-hello handling runs the inner handler first. Then,
 * only if the owner's akgmc is true, it raises ClientHelloReceived through owner.tbtoj and writes
 * the handler's tspqk and protocol choice back into info.
 */
using System;
using System.Net.Security;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace iygxx;

internal class txagy : cyzhp
{
	private readonly TlsServerSocket socket;

	private readonly lswzg owner;

	private readonly cyzhp inner;

	public txagy(TlsServerSocket socket, lswzg owner, cyzhp inner)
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
		this.inner = inner;
	}

	void cyzhp.ypcfp(rvhmw info)
	{
		if (info == null)
		{
			throw new ArgumentNullException("info");
		}
		if (inner != null)
		{
			inner.ypcfp(info);
			// Hands the tspqk left by the inner handler to ziaup before the event can replace it.
			info.ziaup(info.tspqk);
		}
		if (!owner.akgmc)
		{
			return;
		}
		try
		{
			owner.zksit.nlpmu(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
			TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(socket, info);
			owner.tbtoj(tlsClientHelloReceivedEventArgs);
			info.tspqk = tlsClientHelloReceivedEventArgs.umvoh;
			info.ysoik = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
			owner.zksit.nlpmu(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
		}
		catch (Exception ex)
		{
			owner.zksit.nlpmu(LogLevel.Error, "TLS", hcbpy.xxwyd("ClientHelloReceived event handler throws exception: {0}", ex));
			// Rethrows after logging so the failure still reaches the caller with its stack
			// intact.
			throw;
		}
	}
}
