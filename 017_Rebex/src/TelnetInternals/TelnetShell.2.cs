/*
 * Builds a shell over a new Telnet channel that takes the given socket factory, SSL mode and TLS
 * parameters, with all channel options enabled.
 */
using Rebex.Net;
using Rebex.Security.Certificates;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Rebex.TerminalEmulation;
using System.Threading;

namespace TelnetInternals
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.All))
		{
			// The timeout is read from the Telnet object once, when the shell is built.
			base.Timeout = telnet.Timeout;
		}
	}
}
