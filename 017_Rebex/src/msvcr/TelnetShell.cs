/*
 * Provides a Shell whose channel is an lzxad built from the socket factory, Telnet client and TLS
 * settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace msvcr
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new lzxad(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.dpiwv | ShellChannelOptions.ipclb))
		{
			// The shell's timeout starts out copied from the Telnet client's timeout.
			base.Timeout = telnet.Timeout;
		}
	}
}
