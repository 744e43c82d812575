/*
 * Turns a Telnet session into a shell by opening a text shell channel with the given socket
 * factory and TLS settings.
 */
using TextShellChannel = Rebex.TerminalEmulation.TextShellChannel;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace TelnetInternal
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new TextShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// The timeout is copied once, when the shell is built.
			base.Timeout = telnet.Timeout;
		}
	}
}
