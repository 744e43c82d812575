/*
 * Wraps a Telnet session as a Shell whose channel is built with both line-ending coercion flags
 * set.
 */
using Rebex;
using Rebex.Net;
using Rebex.Networking;
using Rebex.Terminal;
using Rebex.TerminalEmulation;

namespace piiqy
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new eicxt(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.CoerceCrLf | ShellChannelOptions.CoerceLfCr))
		{
			// The Telnet object's timeout is copied once, when the shell is built.
			base.Timeout = telnet.Timeout;
		}
	}
}
