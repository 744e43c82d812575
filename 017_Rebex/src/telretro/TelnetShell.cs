/*
 * Exposes a Telnet connection as a terminal shell, building its channel from the given socket
 * factory, client and TLS settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace telretro
{
	class TelnetShell : Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base((ShellChannel)new beeqw(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// The shell takes its timeout from the Telnet client.
			base.Timeout = telnet.Timeout;
		}
	}
}
