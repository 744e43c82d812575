/*
 * Wraps a TelnetChannel, built from the socket factory, telnet client and TLS settings, as a shell
 * session.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	// Represents the interactive telnet session.
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters parameters) : base(new TelnetChannel(socketFactory, telnet, sslMode, parameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// The shell takes the client's timeout when it is constructed.
			Timeout = telnet.Timeout;
		}
	}
}
