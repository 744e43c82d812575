/*
 * Turns a Rebex Telnet client into a terminal-emulation shell by wrapping it in a jwlab channel
 * with the given socket factory, SSL mode and TLS parameters.
 */
namespace psmwo
{
    class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new jwlab(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
        {
            // Takes the timeout from the Telnet client once, at construction.
            this.Timeout = telnet.Timeout;
        }
    }
}
