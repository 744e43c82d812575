/*
 * Builds a shell on a new TelnetShellChannel made from the given socket factory, Telnet object and
 * TLS settings, with automatic terminal size and terminal type responses turned on.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net.Internal
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory,
			Telnet telnet,
			SslMode sslMode,
			TlsParameters tlsParameters)
			: base(new TelnetShellChannel(
				socketFactory,
				telnet,
				sslMode,
				tlsParameters,
				null,
				-1,
				-1,
				ShellChannelOptions.AutomaticTerminalSizeResponse | ShellChannelOptions.AutomaticTerminalTypeResponse))
		{
			// The shell starts with the Telnet object's timeout.
			Timeout = telnet.Timeout;
		}
	}
}
