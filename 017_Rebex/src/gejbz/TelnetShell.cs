/*
 * Wraps a Telnet client as a Shell by handing its socket factory, SSL mode and TLS parameters to a
 * jxqkq channel with both exec and shell options set.
 */
using System.Threading;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace gejbz
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters tlsParameters)
			: base(new jxqkq(socketFactory, client, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.exec | ShellChannelOptions.shell))
		{
			// The shell starts with the timeout the Telnet client has at construction time.
			Timeout = client.Timeout;
		}
	}
}
