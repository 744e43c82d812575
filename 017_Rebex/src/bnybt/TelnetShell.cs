/*
 * Builds a Shell on a Telnet connection, wrapping the socket factory, Telnet settings and TLS mode
 * in a shell channel.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.TerminalEmulation;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Threading;
namespace bnybt
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base((ShellChannel)new orojy(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// The shell takes the Telnet client's timeout at construction.
			base.Timeout = telnet.Timeout;
		}
	}
}
