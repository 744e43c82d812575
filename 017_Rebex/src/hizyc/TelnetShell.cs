/*
 * A Shell whose channel is an indwz built from the given socket factory, Telnet object and TLS
 * settings, with the shell's timeout taken from that Telnet object when it is constructed.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace hizyc
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base((ShellChannel)new indwz(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			base.Timeout = telnet.Timeout;
		}
	}
}
