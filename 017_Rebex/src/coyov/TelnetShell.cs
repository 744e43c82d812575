/*
 * Exposes a Telnet client as a terminal Shell over an afvfm built from its settings.
 */
namespace coyov
{
    using Rebex.Net;
    using Rebex.TerminalEmulation;

    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
            : base(new afvfm(factory, telnet, security, tls))
        {
            // The Telnet timeout is copied once here and not kept in sync afterwards.
            this.Timeout = telnet.Timeout;
        }
    }
}
