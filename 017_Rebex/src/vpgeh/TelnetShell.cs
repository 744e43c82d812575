/*
 * Wraps a Telnet session's socket factory and TLS settings into the channel that the base Shell
 * runs on.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
using Rebex.IO;

namespace vpgeh
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet session, SslMode tlsMode, TlsParameters tlsParameters) : base(new ygbdm(socketFactory, session, tlsMode, tlsParameters, null, -1, -1, ShellChannelOptions.SessionEnvironment))
		{
			// The shell takes the session's timeout value when it is constructed.
			base.Timeout = session.Timeout;
		}
	}
}
