using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.TerminalEmulation;

namespace Rebex.Net.Servers
{
/// <summary>
/// Shell that runs over a Telnet connection and uses the client's timeout.
/// </summary>
internal class TelnetShell : Shell
{
	/// <summary>
	/// The channel gets no extra argument and -1 for both numeric settings.
	/// </summary>
	internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters tlsParameters)
		: base(new TelnetShellChannel(socketFactory, client, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
	{
		// Copied once at construction, so later changes to client.Timeout are not picked up.
		Timeout = client.Timeout;
	}
}
}
