/*
 * Presents a Telnet connection as a terminal shell: the base Shell runs over a tduoc channel built
 * from the given socket factory, security mode and TLS settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace ppcvu
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory factory, Rebex.Net.Telnet telnet, SslMode security, TlsParameters tls)
			: base((ShellChannel)new tduoc(factory, telnet, security, tls))
		{
			// The shell starts with the Telnet client's timeout.
			Timeout = telnet.Timeout;
		}
	}
}
