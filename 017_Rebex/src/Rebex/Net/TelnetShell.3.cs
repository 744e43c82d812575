/*
 * Wraps a Telnet connection as a terminal shell through a bfzze channel that takes the given
 * socket factory, client, SSL mode and TLS parameters, with echo support and binary receiving.
 */
using urvgu;

namespace Rebex.Net
{
    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new bfzze(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.SupportsEcho | Rebex.TerminalEmulation.ShellChannelOptions.ReceiveBinary))
        {
            // Uses the client's timeout as it stands when the shell is created.
            this.Timeout = telnet.Timeout;
        }
    }
}
