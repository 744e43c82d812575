/*
 * Creates a shell over a Telnet connection whose channel starts with echo and line-mode options
 * and takes the owner's timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace gouwa
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet owner, SslMode sslMode, TlsParameters parameters)
			: base(new kjhcv(socketFactory, owner, sslMode, parameters, null, -1, -1, ShellChannelOptions.EchoType | ShellChannelOptions.LineMode))
		{
			Timeout = owner.Timeout;
		}
	}
}
