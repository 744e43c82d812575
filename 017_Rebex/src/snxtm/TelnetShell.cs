/*
 * Opens a terminal shell on a Telnet host by wrapping the socket factory, host, SSL mode and TLS
 * parameters in one channel with fixed options, then taking on the host's timeout.
 */
using System.Net.Sockets;
using Rebex.Net;
using Rebex.TerminalEmulation;
using System.Security.Cryptography.X509Certificates;

namespace snxtm
{
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		private const ShellChannelOptions DefaultChannelOptions = (ShellChannelOptions)3;

		internal TelnetShell(ISocketFactory factory, Telnet host, SslMode mode, TlsParameters parameters) : base(new zypca(factory, host, mode, parameters, null, -1, -1, DefaultChannelOptions))
		{
			base.Timeout = host.Timeout;
		}
	}
}
