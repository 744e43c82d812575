using Rebex.Net;
using Rebex.TerminalEmulation;

namespace kpnfc
{
	/// <summary>
	/// Telnet shell.
	/// </summary>
	internal class gekyl : Shell
	{
		/// <summary>
		/// Initializes new instance of <see cref="gekyl" />.
		/// </summary>
		/// <param name="socketFactory">Socket factory.</param>
		/// <param name="channel">Connected channel.</param>
		/// <param name="sslMode">SSL mode.</param>
		/// <param name="tlsParameters">SSL/TLS parameters.</param>
		internal gekyl(ISocketFactory socketFactory, Telnet channel, SslMode sslMode, TlsParameters tlsParameters)
			: base(new aogbp(socketFactory, channel, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// Copies the connection's timeout into the shell once, at construction, so later
			// changes to the channel's timeout do not reach this shell.
			this.Timeout = channel.Timeout;
		}
	}
}
