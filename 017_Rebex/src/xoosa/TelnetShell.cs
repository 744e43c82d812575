/*
 * Turns a Telnet client into a Shell that runs over a vlnxb channel and uses the client's timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace xoosa
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
			: base(new vlnxb(factory, telnet, security, tls))
		{
			this.Timeout = telnet.Timeout;
		}
	}
}
