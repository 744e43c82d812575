/*
 * Wraps a Telnet connection as a terminal-emulation Shell: the base constructor gets a yggdq
 * channel built from the socket factory, Telnet object, SSL mode and TLS parameters, and the Shell
 * then takes the Telnet object's timeout.
 */
namespace ojexk
{
	using System.Threading;
	using System.Runtime.CompilerServices;
	using Rebex;
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using Rebex.Terminal;

	internal class TelnetShell: Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters): base(new yggdq(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions) 3))
		{
			base.Timeout = telnet.Timeout;
		}

	}
}
