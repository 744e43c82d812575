/*
 * Wraps a Telnet client as a Shell by giving the base class a new TelnetShellChannel built from
 * the socket factory, TLS mode and parameters.
 */
using Aeetes;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net.Internal
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters tlsParameters)
			: base(new TelnetShellChannel(socketFactory, client, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// The client's timeout is read once, at construction.
			base.Timeout = client.Timeout;
		}
	}
}
