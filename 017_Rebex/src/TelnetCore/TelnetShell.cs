/*
 * Exposes a Telnet connection as a Shell through a TelnetShellChannel.
 */
using Rebex.Terminal;
using Rebex.TerminalEmulation;
using Rebex.Net;
using Rebex;

namespace TelnetCore
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory factory, Rebex.Net.Telnet telnet, SslMode security, TlsParameters tls)
			: base(new TelnetShellChannel(factory, telnet, security, tls))
		{
			// The shell starts with the client's timeout, read once at construction.
			base.Timeout = telnet.Timeout;
		}
	}
}
