using Rebex.Net;
using Rebex.TerminalEmulation;

namespace nfynz;

/// <summary>
/// Shell used by <see cref="Telnet"/>.
/// </summary>
internal class lbaoc : Shell
{
	/// <summary>
	/// Initializes a new instance of the <see cref="lbaoc"/> class.
	/// </summary>
	/// <param name="socketFactory">Socket factory to use when connecting.</param>
	/// <param name="telnet">Telnet session.</param>
	/// <param name="mode">SSL mode.</param>
	/// <param name="tlsParameters">TLS parameters.</param>
	internal lbaoc(ISocketFactory socketFactory, Telnet telnet, SslMode mode, TlsParameters tlsParameters)
		: base(new mahqv(socketFactory, telnet, mode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
	{
		// Copies the session's timeout once at construction, so later changes to the Telnet
		// session's Timeout do not reach this shell.
		base.Timeout = telnet.Timeout;
	}
}
