/*
 * Builds a Shell over a Telnet session by passing the socket factory, SSL mode and TLS parameters
 * to ytbyj, then copying the session's timeout.
 */
namespace tlczo;

using Rebex.Net;
using Rebex.TerminalEmulation;

internal class TelnetShell : Shell
{
	internal TelnetShell(
			ISocketFactory factory,
			Telnet session,
			SslMode sslMode,
			TlsParameters? tlsParameters)
		: base(new ytbyj(
			factory,
			session,
			sslMode,
			tlsParameters,
			null,
			-1,
			-1,
			(ShellChannelOptions)3))
	{
		Timeout = session.Timeout;
	}

}
