/*
 * Shell over Telnet, whose connection settings are packed into a channel handed to the base Shell.
 */
using Rebex.TerminalEmulation;
using Rebex.Net;

namespace tomjb
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new wyywi(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			// The shell's timeout is copied from the Telnet object's timeout.
			Timeout = telnet.Timeout;
		}
	}
}
