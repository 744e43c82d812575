/*
 * Adapts a Telnet client as a terminal shell: the constructor wraps the socket factory, client and
 * TLS settings in a channel opened with the binary and negotiate options, then takes on the
 * client's timeout.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace fxjsd {
    internal class TelnetShell : Rebex.TerminalEmulation.Shell {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new aiwsu(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.Binary | ShellChannelOptions.Negotiate)) {
            base.Timeout = telnet.Timeout;
        }
    }
}
