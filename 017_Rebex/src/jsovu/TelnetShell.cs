/*
 * Exposes a Telnet session as a terminal Shell over a channel built from the socket factory,
 * Telnet object and TLS settings, taking its timeout from that Telnet object.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace jsovu
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base((ShellChannel)new fzlqd(factory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			base.Timeout = telnet.Timeout;
		}
	}
}
