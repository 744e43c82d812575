/*
 * Builds a shell over a Telnet client by wrapping it in a TelnetShellChannel with terminal echo
 * and no initial blank line.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net.TelnetInternals
{
	/// <summary>
	/// Shell class. FOR INTERNAL USE ONLY.
	/// </summary>
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters tlsParameters)
			: base( new TelnetShellChannel(socketFactory, client, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.NoInitialBlankLine | ShellChannelOptions.TerminalEcho) )
		{
			// The client's timeout is read once here, so later changes to client.Timeout do not
			// reach this shell.
			Timeout = client.Timeout;
		}
	}
}
