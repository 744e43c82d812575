using Rebex.TerminalEmulation;
using Rebex.Net;

namespace bxolu
{
	/// <summary>
	/// Shell running over a Telnet connection.
	/// </summary>
	internal class TelnetShell : Shell
	{
		/// <summary>
		/// Creates a shell on top of a Telnet shell channel.
		/// </summary>
		internal TelnetShell(ISocketFactory sf, Telnet t, SslMode ssl, TlsParameters par)
			: base(new iiiot(sf, t, ssl, par, null, -1, -1, ShellChannelOptions.Default))
		{
			// The shell's timeout is copied from the Telnet connection once, at construction;
			// later changes to the connection's timeout do not reach this shell.
			this.Timeout = t.Timeout;
		}
	}
}
