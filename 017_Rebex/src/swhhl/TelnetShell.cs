/*
 * Provides a terminal shell over a Telnet client. The client, socket factory, SSL mode and TLS
 * parameters are wrapped in a zfegc channel, and the client's timeout is copied onto the shell.
 */
namespace swhhl {
	internal class TelnetShell : Rebex.TerminalEmulation.Shell {
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet client, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base(new zfegc(socketFactory, client, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions) 3)) {
			base.Timeout = client.Timeout;
		}
	}
}
