using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace mcgel
{
	/// <summary>
	/// Internal. DO NOT USE. Shell for Telnet.
	/// </summary>
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		/// <summary>
		/// Internal.
		/// </summary>
		internal TelnetShell(ISocketFactory socketFactory, global::Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new mcgel.zyirw(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.RedirectError | ShellChannelOptions.PriorityData))
		{
			// Copies the Telnet connection's timeout onto the shell, so shell operations use the
			// same limit as the connection that created it.
			Timeout = telnet.Timeout;
		}
	}
}
