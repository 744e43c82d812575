/*
 * Wraps a Telnet client as a Shell by handing its socket factory, SSL mode and TLS settings to the
 * base channel, then copying its timeout.
 */
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Logic;

namespace wyysf
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new tpitt(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			base.Timeout = telnet.Timeout;
		}
	}
}
