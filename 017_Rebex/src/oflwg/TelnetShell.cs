/*
 * Wraps the Telnet client, socket factory and TLS settings in an fqvno and uses it as the shell's
 * channel.
 */
namespace oflwg
{
    using Rebex.Net;
    using Rebex.TerminalEmulation;

    // Shell running over a Telnet channel.
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory factory, Telnet client, SslMode sslMode, TlsParameters sslParameters)
            : base(new fqvno(factory, client, sslMode, sslParameters))
        {
            // Starts the shell with the Telnet client's timeout value.
            Timeout = client.Timeout;
        }
    }
}
