/*
 * Wraps a Telnet session as a Shell by handing its socket factory and TLS settings to a zqbnc
 * channel.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace pwpwv
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base((ShellChannel)new zqbnc(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// The shell takes its timeout from the Telnet object when it is built.
			base.Timeout = telnet.Timeout;
		}
	}
}
