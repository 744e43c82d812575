using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace zvilp
{
	/// <summary>
	/// Shell running over a Telnet session.
	/// </summary>
	internal class TelnetShell : Shell
	{
		/// <summary>
		/// Creates a shell over a Telnet channel.
		/// </summary>
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode mode, TlsParameters parameters) : base(new bpdzr(socketFactory, telnet, mode, parameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// Copies the timeout once, so later changes to the Telnet object's timeout do not
			// reach this shell.
			this.Timeout = telnet.Timeout;
		}

	}
}
