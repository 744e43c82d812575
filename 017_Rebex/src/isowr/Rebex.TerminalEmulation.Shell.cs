/*
 * Adapts a Telnet session to the terminal emulation Shell by passing its socket factory, SSL mode
 * and TLS parameters into a cvpqj channel.
 */
using Rebex.Net;

namespace isowr
{
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new cvpqj(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions) 3))
		{
			// The shell timeout is copied from the Telnet object when the shell is built.
			Timeout = telnet.Timeout;
		}
	}
}
