/*
 * Wraps a new Telnet channel, built from the socket factory, Telnet object and TLS settings, in a
 * shell that takes the Telnet object's timeout.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net.Internal;

internal class TelnetShell : Shell
{
	internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters parameters)
		: base(new TelnetShellChannel(socketFactory, telnet, sslMode, parameters, null, -1, -1, (ShellChannelOptions)3))
	{
		Timeout = telnet.Timeout;
	}
}
