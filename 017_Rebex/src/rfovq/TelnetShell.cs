/*
 * Wraps a Telnet client in a Shell by giving the base class a ticlo built from the client, socket
 * factory and TLS settings.
 */
namespace rfovq
{
    using Rebex.Net;
    using Rebex.TerminalEmulation;

    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters tlsParameters)
            : base(new ticlo(socketFactory, client, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell starts with the client's timeout value.
            this.Timeout = client.Timeout;
        }
    }
}
