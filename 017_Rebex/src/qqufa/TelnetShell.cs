/*
 * Adapts a Telnet client into an interactive Shell whose utwlg channel waits for startup and
 * reconnects if closed, and which copies the client's timeout once at construction.
 */
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;




namespace qqufa
{
	/// <summary>
	/// Interactive telnet shell.
	/// </summary>
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory baseSocketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new utwlg(baseSocketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.WaitStartup | ShellChannelOptions.ReconnectIfClosed))
		{
			Timeout = telnet.Timeout;
		}
	}
}
