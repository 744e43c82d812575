using Rebex.TerminalEmulation;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Provides a Telnet shell suitable for automation.
	/// </summary>
	internal class AutomationShell : Shell
	{
		/// <summary>
		/// Wraps a Telnet shell channel built from the given factory, client, security mode and TLS
		/// parameters.
		/// </summary>
		internal AutomationShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls) :
			base(new TelnetShellChannel(factory, telnet, security, tls, null, -1, -1, (ShellChannelOptions)3))
		{
			// The shell's timeout is copied from the Telnet client when the shell is constructed.
			Timeout = telnet.Timeout;
		}
	}
}
