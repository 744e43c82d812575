/*
 * Presents a Telnet connection as a terminal shell by giving the base Shell a channel that
 * declares window size and keeps its socket open.
 */
namespace Rebex.Telnet.Internal {
    using Rebex.Net;
    using Rebex.TerminalEmulation;
    
    internal class TelnetShell : Rebex.TerminalEmulation.Shell {
        internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.DeclareWindowSize | ShellChannelOptions.KeepSocketOpen)) {
            // The shell takes the Telnet object's timeout once, when it is constructed.
            base.Timeout = telnet.Timeout;
        }
    }
}
