/*
 * Hooks a TLS server socket's ClientHello processing: oixfr first lets an optional inner profile
 * handle the hello info, then, when the owner's zhwwa flag is set, raises ClientHelloReceived and
 * copies the handler's choices back into that info; srhrg builds a krpfk from constant arguments.
 */
using System;

namespace ryebm;

internal static class srhrg
{
	public static krpfk huetl()
	{
		return new krpfk(jzkjo.fkukj, "Tls", 9649, "7.0.9649", ".NET Standard 2.0", uifir.efyee);
	}
}
internal class oixfr : tmyfv
{
	private readonly Rebex.Net.TlsServerSocket serverSocket;

	private readonly thdve eventOwner;

	private readonly tmyfv innerProfile;

	/// <summary>
	/// Socket and owner are required, while a null profile just skips the delegation step.
	/// </summary>
	public oixfr(Rebex.Net.TlsServerSocket socket, thdve owner, tmyfv profile)
	{
		if (socket == null)
		{
			throw new ArgumentNullException("socket");
		}
		if (owner == null)
		{
			throw new ArgumentNullException("owner");
		}
		serverSocket = socket;
		eventOwner = owner;
		innerProfile = profile;
	}

	void tmyfv.mvkka(hlkeq info)
	{
		if (info == null)
		{
			throw new ArgumentNullException("info");
		}
		if (innerProfile != null)
		{
			innerProfile.mvkka(info);
			info.whbiz(info.vuwgv);
		}
		// The event runs after the inner profile, so the handler's vuwgv and zbiko override what
		// it set.
		if (!eventOwner.zhwwa)
		{
			return;
		}
		try
		{
			eventOwner.kxoqi.mmwox(Rebex.LogLevel.Info, "TLS", "Raising ClientHelloReceived event.");
			Rebex.Net.TlsClientHelloReceivedEventArgs tlsClientHelloReceivedEventArgs = new Rebex.Net.TlsClientHelloReceivedEventArgs(serverSocket, info);
			eventOwner.wnrki(tlsClientHelloReceivedEventArgs);
			info.vuwgv = tlsClientHelloReceivedEventArgs.jceyk;
			info.zbiko = tlsClientHelloReceivedEventArgs.ApplicationProtocol;
			eventOwner.kxoqi.mmwox(Rebex.LogLevel.Info, "TLS", "Handler of the ClientHelloReceived event finished.");
		}
		catch (Exception ex)
		{
			eventOwner.kxoqi.mmwox(Rebex.LogLevel.Error, "TLS", zgmzy.raixl("ClientHelloReceived event handler throws exception: {0}", ex));
			// Handler failures are logged, then rethrown unchanged to the caller.
			throw;
		}
	}
}
