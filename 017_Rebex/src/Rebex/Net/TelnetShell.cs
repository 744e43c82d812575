/*
 * Wraps a Telnet channel, built from the given socket factory, SSL mode and TLS parameters, in a
 * shell, and copies the Telnet client's timeout onto the shell.
 */
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	internal class TelnetShell : Shell
	{
		private const ShellChannelOptions ChannelOptions = (ShellChannelOptions)3;

		internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode sslMode, TlsParameters sslParameters)
			: base(new TelnetShellChannel(factory, telnet, sslMode, sslParameters, null, -1, -1, ChannelOptions))
		{
			Timeout = telnet.Timeout;
		}
	}
}
