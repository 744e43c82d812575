/*
 * Runs a terminal shell over a Telnet connection: the base Shell gets a channel built from the
 * socket factory, security mode and TLS settings, then takes the client's timeout.
 */
using System.Threading;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace eazeg
{
	/// <summary> Terminal shell protocol implementation (see <see cref="Rebex.TerminalEmulation.Shell"/>). </summary>
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet context, SslMode securityMode, TlsParameters tlsParameters)
			: base(new jzyqi(socketFactory, context, securityMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			Timeout = context.Timeout;
		}
	}
}
