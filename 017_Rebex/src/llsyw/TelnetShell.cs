/*
 * Wraps a Telnet connection as a terminal shell by passing the socket factory, Telnet settings and
 * TLS options to an awktr channel set to line mode.
 */
using System.Net.Sockets;
using Rebex;
using Rebex.TerminalEmulation;
using Rebex.Net;
using Rebex.IO;

namespace llsyw {
    /// <exclude/>
    class TelnetShell : Rebex.TerminalEmulation.Shell {
        internal TelnetShell(
            Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters
        ) : base(new awktr(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.Null | Rebex.TerminalEmulation.ShellChannelOptions.LineMode)) {
            // The shell's timeout is read once from the Telnet object when the shell is built.
            Timeout = telnet.Timeout;
        }
    }
}
