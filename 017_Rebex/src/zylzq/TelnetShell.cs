/*
 * Presents a Telnet session as a Shell over an asfvo channel built from the session's socket and
 * TLS settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace zylzq
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet session, SslMode sslMode, TlsParameters sslParameters)
			: base(new asfvo(socketFactory, session, sslMode, sslParameters, null, -1, -1, ShellChannelOptions.CtrlCtoI | ShellChannelOptions.AnsiColors))
		{
			// The session's timeout is copied once, at construction.
			this.Timeout = session.Timeout;
		}
	}
}
