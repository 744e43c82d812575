/*
 * Creates a Telnet shell by giving its base class a channel set up from the owning client's socket
 * factory, security mode and TLS parameters, then copying the owner's timeout.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Collections;
using Rebex.Diagnostics;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace rpolm
{
	internal class TelnetShell : Shell
	{
		/// <summary>
		/// The channel turns on XON/XOFF flow control and requires the terminal settings to match.
		/// </summary>
		internal TelnetShell(ISocketFactory socketFactory, Telnet owner, SslMode securityMode, TlsParameters tlsParameters)
			: base(new ajztk(socketFactory, owner, securityMode, tlsParameters, null, -1, -1, ShellChannelOptions.FlowControlXonXoff | ShellChannelOptions.RequireTerminalSettingsMatch))
		{
			// The value is read from the owner once, when the shell is constructed.
			base.Timeout = owner.Timeout;
		}
	}
}
