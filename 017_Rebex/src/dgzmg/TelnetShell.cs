/*
 * Presents a Telnet connection as a Shell by passing its socket factory, SSL mode and TLS
 * parameters to a yghsv channel.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace dgzmg
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base(new yghsv(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// Takes the shell's timeout from the Telnet object when the shell is built.
			base.Timeout = telnet.Timeout;
		}
	}
}
