/*
 * Wraps a Telnet client as a Shell by passing the socket factory, client and TLS settings to the
 * base through a zsrnb.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;
using ndnmx;

namespace ndnmx
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters tlsParameters)
            : base(new zsrnb(socketFactory, client, sslMode, tlsParameters))
        {
            // The client's timeout is copied once here, so later changes to client.Timeout do not
            // reach this shell.
            Timeout = client.Timeout;
        }
    }
}
