/*
 * Presents a Telnet connection as a Shell by passing the base class a kaila channel built from the
 * given socket factory, Telnet object and TLS settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace kjkwg {
	internal class TelnetShell : Shell {
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new kaila(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.SqueegyUpdates | ShellChannelOptions.FilteredOutput)) {
			// The shell's timeout is copied from the Telnet object once, at construction.
			this.Timeout = telnet.Timeout;
		}
	}
}
