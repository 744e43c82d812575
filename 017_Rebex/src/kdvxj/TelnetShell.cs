/*
 * Exposes a Telnet connection as a Shell by handing its socket factory, SSL mode and TLS
 * parameters to an abhzx instance.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace kdvxj
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory sslsock, Telnet telnet, SslMode sslmode, TlsParameters tlsparams) : base(new abhzx(sslsock, telnet, sslmode, tlsparams, null, -1, -1, (ShellChannelOptions)3))
		{
			// The shell takes the Telnet object's timeout once, at construction.
			base.Timeout = telnet.Timeout;
		}
	}
}
