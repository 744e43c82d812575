using Rebex.TerminalEmulation;
using Rebex.Net;

namespace lagni
{
	/// <summary>
	/// Provides a convenient way how to create Shell with emulation from network.
	/// </summary>
	internal class ShellWithEmulation : Shell
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ShellWithEmulation"/> class.
		/// </summary>
		/// <param name="socketFactory">Socket factory.</param>
		/// <param name="telnet">The Telnet client.</param>
		/// <param name="sslMode">Indicates what SSL/TLS mode is used for the connection.</param>
		/// <param name="tls">Optional parameters specifying what SSL/TLS version and ciphers to use.</param>
		internal ShellWithEmulation(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tls)
			: base(new ShellChannelWithEmulation(socketFactory, telnet, sslMode, tls, null, -1, -1, ShellChannelOptions.Input | ShellChannelOptions.Output))
		{
			// The shell takes the Telnet client's timeout at construction, so later changes to
			// telnet.Timeout do not reach this shell. The channel is built with input and output
			// options only, and the -1 arguments and null are passed unchanged to
			// ShellChannelWithEmulation.
			this.Timeout = telnet.Timeout;
		}
	}
}
