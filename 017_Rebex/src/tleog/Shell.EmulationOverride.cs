using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace tleog
{
	/// <summary>
	/// Provides an interactive terminal to a remote device.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	/// <seealso cref="Rebex.TerminalEmulation.Shell" />
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		/// <summary>
		/// The timeout is copied from the parent Telnet once, at construction, so later changes to
		/// the parent's Timeout do not reach this shell.
		/// </summary>
		internal TelnetShell(ISocketFactory socketFactory, Telnet parent, SslMode sslMode, TlsParameters parameters)
			:base(new eupli(socketFactory, parent, sslMode, parameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// override some options
			base.Timeout = parent.Timeout;
		}
	}
}
