/*
 * Opens a Telnet session as a Shell, handing the socket factory and TLS settings to an onznc
 * channel with extended character sizes and raw content.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace iygxx {
	internal class TelnetShell : Shell {
		internal TelnetShell(ISocketFactory socketFactory, Telnet session, SslMode sslMode, TlsParameters tlsParameters) : base(new onznc(socketFactory, session, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.UseExtendedCharSizes | ShellChannelOptions.RawContent)) {
			// The shell starts with the session's current timeout.
			base.Timeout = session.Timeout;
		}
	}
}
