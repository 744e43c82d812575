/*
 * Builds a shell over a ptctp channel made from the given Telnet client, socket factory and TLS
 * settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace xeoqy
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode,
			TlsParameters tlsParameters) : base((ShellChannel)new ptctp(socketFactory, telnet, sslMode, tlsParameters, null,
			-1, -1, (ShellChannelOptions)3))
		{
			// The shell starts with the Telnet client's timeout.
			base.Timeout = telnet.Timeout;
		}
	}
}
