/*
 * Builds a Shell on a Telnet-mode channel made from the given socket factory and TLS settings, and
 * takes its timeout from the Telnet object.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace tvjhw
{

	internal class TelnetShell : Shell
	{

		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new gegxj(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.Telnet))
		{
			base.Timeout = telnet.Timeout;
		}

	}

}
