/*
 * Wraps a Telnet connection in a jkdms channel so it can serve as a Shell, reusing the Telnet
 * timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace cxejl
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
			: base(new jkdms(factory, telnet, security, tls, null, -1, -1, (ShellChannelOptions)3))
		{
			base.Timeout = telnet.Timeout;
		}
	}
}
