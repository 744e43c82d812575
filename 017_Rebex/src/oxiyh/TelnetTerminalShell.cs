/*
 * Adapts a Telnet client into a terminal Shell whose channel is built from the given socket
 * factory, SSL mode and TLS parameters with the PrefixLocalEcho and ForceLocalEcho options.
 */
namespace oxiyh
{
    using Rebex;
    using Rebex.Net;
    using Rebex.Terminal;
    using Rebex.TerminalEmulation;

    internal class TelnetTerminalShell : Shell
    {
        internal TelnetTerminalShell(Rebex.Net.ISocketFactory factory, Telnet telnet, Rebex.Net.SslMode sslMode, TlsParameters tlsParameters)
            : base(new yyqqk(factory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.PrefixLocalEcho | ShellChannelOptions.ForceLocalEcho))
        {
            // Read only once, here, so this shell does not follow later changes to telnet.Timeout.
            base.Timeout = telnet.Timeout;
        }
    }
}
