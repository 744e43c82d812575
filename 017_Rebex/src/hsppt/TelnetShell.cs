/*
 * Builds a Shell over a Telnet channel, passing the socket factory, SSL mode and TLS parameters
 * into a lusur instance.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace hsppt
{
	/// <summary>
	/// Internal Telnet-based <see cref="Shell"/>.
	/// </summary>
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet channel, SslMode sslMode, TlsParameters tlsParameters) : base(
			new lusur(socketFactory, channel, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3)
		)
		{
			// The shell's timeout starts out equal to the channel's timeout.
			base.Timeout = channel.Timeout;
		}
	}
}
