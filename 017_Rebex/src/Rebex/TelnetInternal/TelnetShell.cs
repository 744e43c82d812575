/*
 * Wraps a Telnet client as a terminal-emulation shell whose channel is built from the given socket
 * factory, SSL mode and TLS parameters, and takes the client's timeout.
 */
using Rebex.TerminalEmulation;

namespace Rebex.TelnetInternal {
    internal class TelnetShell : Rebex.TerminalEmulation.Shell {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new dywfv(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3)) {
            this.Timeout = telnet.Timeout;
        }
    }
}
