/*
 * Wraps a Telnet session in a console-mode shell whose channel is built from the given socket
 * factory, SSL mode and TLS parameters.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Telnet.Internal
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet session, SslMode sslMode, TlsParameters tlsParameters) : base(new TelnetShellChannel(socketFactory, session, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.Console))
		{
			// Starts the shell with the session's timeout.
			base.Timeout = session.Timeout;
		}
	}
}
