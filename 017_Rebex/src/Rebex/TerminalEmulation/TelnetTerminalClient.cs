using Rebex.Net;

namespace Rebex.TerminalEmulation
{
	/// <summary>
	/// Telnet terminal for shell clients.
	/// </summary>
	internal class TelnetTerminalClient : Shell
	{
		/// <summary>
		/// Telnet terminal for shell clients.
		/// </summary>
		internal TelnetTerminalClient(ISocketFactory factory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new TelnetShellChannel(factory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.EnableEcho | ShellChannelOptions.ConvertLineEndings))
		{
			// Copies the Telnet timeout once at construction, so later changes to the Telnet
			// object's timeout do not reach this shell.
			this.Timeout = telnet.Timeout;
		}
	}

}
