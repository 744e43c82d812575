/*
 * Wraps a shzna channel built from the given socket factory, SSL mode and TLS parameters, and
 * adopts pp's timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace brisalix
{
	/// <exclude />
	class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory s, Telnet pp, SslMode ssl, TlsParameters tls_params) :
			base(new shzna(s, pp, ssl, tls_params, null, -1, -1, (ShellChannelOptions)3))
		{
			base.Timeout = pp.Timeout;
		}
	}
}
