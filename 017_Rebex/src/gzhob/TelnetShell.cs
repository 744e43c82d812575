/*
 * Adapts a Telnet connection to the Shell base class by passing its socket factory, Telnet object
 * and TLS settings into an lbfkx channel.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace gzhob
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new lbfkx(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions) 3))
		{
			// Starts the shell with the same timeout as the Telnet object.
			Timeout = telnet.Timeout;
		}
	}
}
