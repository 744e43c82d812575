/*
 * Wraps a wwauq channel, built from the socket factory, Telnet object, SSL mode and TLS
 * parameters, as a Shell that uses the Telnet object's timeout.
 */
using System.Threading;
using global::Rebex;
using global::Rebex.Net;
using global::Rebex.Terminal;
using global::Rebex.TerminalEmulation;

namespace vwafo {
	internal class TelnetShell : Shell {
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters parameters)
			: base(new wwauq(socketFactory, telnet, sslMode, parameters, null, -1, -1, (ShellChannelOptions)3)) {
			base.Timeout = telnet.Timeout;
		}
	}
}
