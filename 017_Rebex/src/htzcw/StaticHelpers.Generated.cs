/*
 * Provides fixed session metadata and a shell that drives a Telnet client through a channel built
 * from its socket factory, SSL mode and TLS settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace htzcw
{
	internal static class ProductInfo
	{
		public static SessionInfo GetSessionInfo()
		{
			SessionInfo subjectx = new SessionInfo(SessionBits.Telnet, "Telnet", 9797, "8.0.9797", ".NET 6", ProjectRuntime.Core);
			return subjectx;
		}
	}


	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(ISocketFactory face, Rebex.Net.Telnet client, Rebex.Net.SslMode ship, Rebex.Net.TlsParameters stewardess) : base(new TelnetShellChannel(face, client, ship, stewardess, null, -1, -1, ShellChannelOptions.Default))
		{
			// The shell starts with the client's timeout.
			base.Timeout = client.Timeout;
		}
	}
}
