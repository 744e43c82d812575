/*
 * Exposes a Telnet client as a terminal Shell, built on a tjsoz made from the client and its
 * socket and TLS settings.
 */
using Rebex.Net;

namespace orzeg {
	internal class TelnetShell : Rebex.TerminalEmulation.Shell {

		internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new tjsoz(socketFactory, telnet, sslMode, tlsParameters)) {
			// The shell starts with the Telnet client's timeout as it is at construction.
			base.Timeout = telnet.Timeout;
		}
	}
}
