/*
 * Adapts a Telnet client into a Shell: the socket factory and TLS settings go to the base through
 * ylnww, then the Telnet timeout is copied.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace kfikn
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new ylnww(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			base.Timeout = telnet.Timeout;
		}
	}
}
