/*
 * Shell for a Telnet session that passes the socket factory, SSL mode and TLS parameters to its
 * base channel and copies the session's timeout.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace xdati
{
	/// <summary>
	/// Internal implementation of <see cref="Telnet.Shell"/> object.
	/// </summary>
	internal class TelnetShell: Shell
	{
		/// <summary>
		/// The channel validates the server certificate and sends no window resize events.
		/// </summary>
		internal TelnetShell(ISocketFactory sf, Telnet telnet, SslMode security, TlsParameters compatibility)
			: base(new rfcew(sf, telnet, security, compatibility, null, -1, -1, ShellChannelOptions.ValidateServerCertificate | ShellChannelOptions.NoWindowResizeEvents))
		{
			// Read once here, so later changes to telnet.Timeout do not reach this shell.
			Timeout = telnet.Timeout;
		}
	}
}
