/*
 * Builds a Shell over a BNW created from the socket factory, Telnet object, SSL mode and TLS
 * parameters, taking the Telnet timeout.
 */
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory,Telnet telnet,SslMode sslMode,TlsParameters tlsParameters) : base(new BNW(socketFactory, telnet, sslMode, tlsParameters))
		{
			base.Timeout=telnet.Timeout;
		}
	}
}
