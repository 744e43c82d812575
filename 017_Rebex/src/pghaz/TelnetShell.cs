/*
 * Creates a Telnet terminal shell by passing the client's socket factory and TLS settings, wrapped
 * in an olsvc channel, to the Shell base.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace pghaz
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters sslParameters)
			: base(new olsvc(socketFactory, client, sslMode, sslParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// inherit session timeout
			Timeout = client.Timeout;
		}
	}
}
