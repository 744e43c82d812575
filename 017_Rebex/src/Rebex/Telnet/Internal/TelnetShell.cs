/*
 * Presents a Telnet connection as a Shell by building its channel from the given socket factory,
 * SSL mode and TLS parameters, then taking the client's timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Telnet.Internal
{
	class TelnetShell : Shell
	{
		private const ShellChannelOptions ChannelOptions = (ShellChannelOptions)3;

		internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters parameters)
			: base(new TelnetShellChannel(socketFactory, telnet, sslMode, parameters, null, -1, -1, ChannelOptions))
		{
			Timeout = telnet.Timeout;
		}
	}
}
