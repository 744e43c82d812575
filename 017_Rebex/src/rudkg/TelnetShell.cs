/*
 * Exposes a Telnet connection as a Shell, wrapping it in a channel built with escape-sequence
 * detection and terminal-settings modification enabled.
 */
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace rudkg
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new wdvqt(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.DetectEscapeSequences | ShellChannelOptions.ModifyTerminalSettings))
		{
			// Starts the shell with the Telnet client's timeout.
			base.Timeout = telnet.Timeout;
		}
	}
}
