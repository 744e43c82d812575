/*
 * Presents a Telnet connection as a Shell, running over a lammt channel built from the socket
 * factory and TLS settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace mjyed
{
internal class TelnetShell : Shell
{
	internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
		: base(new lammt(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.AutoAllocateListener | ShellChannelOptions.Enabled))
	{
		base.Timeout = telnet.Timeout;
	}
}
}
