namespace oflwg;

using System;
using Rebex;
using Rebex.Net;

/// <summary>
/// Handles the ClientHello hook for one server socket, first running any chained handler, then
/// raising the owner's event.
/// </summary>
internal class rlhrg : kvwkf
{
	private readonly TlsServerSocket socket;
	private readonly rwxnt owner;
	private readonly kvwkf inner;

	/// <summary>
	/// The inner handler may be null, and then chaining is skipped.
	/// </summary>
	public rlhrg(TlsServerSocket socket, rwxnt owner, kvwkf inner)
	{
		// nullcheck
		if (socket == null) throw new System.ArgumentNullException(nameof(socket));
		if (owner == null) throw new System.ArgumentNullException(nameof(owner));

		this.socket = socket;
		this.owner = owner;
		this.inner = inner;
	}

	// method: TlsServerSocketEventHandler.HandleTlsServerSocketClientHelloReceived
	void kvwkf.gqlcd(yhwho info)
	{
		// nullcheck
		if (info == null) throw new System.ArgumentNullException(nameof(info));

		// chaining
		if (inner != null)
		{
			// The chained handler runs before the owner's event, so the event handler sees what
			// the chained handler set.
			inner.gqlcd(info);

			// DEF-22872 do not merge ClientHello.ApplicationProtocols set by backward-compatibility handler
			// with those set by the generic one just copy them intact
			info.javrj(info.sycfz);
		}

		// When the owner does not ask for the event, the chained result is left as it is.
		if (!owner.bjsgc) return;

		try
		{
			// raise event
			owner.gvrqo.wjsds(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
			TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(socket, info);
			owner.kswbc(e);

			// process result
			info.sycfz = e.hctrn;
			info.hccbv = e.ApplicationProtocol;
			owner.gvrqo.wjsds(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
		}
		catch (Exception ex)
		{
			owner.gvrqo.wjsds(LogLevel.Error, "TLS", $"ClientHelloReceived event handler throws exception: {ex}");
			// The exception is logged and then rethrown, so a failing event handler aborts the
			// handshake.
			throw;
		}
	}
}
