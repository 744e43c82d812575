/*
 * Runs a Telnet session as a shell whose channel owns its stream and uses the terminal size.
 */
using Rebex.Net;

// ReSharper disable CheckNamespace

namespace Rebex.TerminalEmulation
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode security, TlsParameters sslParameters)
			: base(new TelnetShellChannel(socketFactory, telnet, security, sslParameters, null, -1, -1, ShellChannelOptions.OwnsStream | ShellChannelOptions.UseTerminalSize))
		{
			// The shell's timeout is copied from the Telnet object at construction.
			this.Timeout = telnet.Timeout;
		}
	}
}
