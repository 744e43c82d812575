/*
 * Wraps a Telnet client as a Shell by handing its socket factory and TLS settings to the base
 * constructor inside an egqam object.
 */
using System.Diagnostics.CodeAnalysis;
using Rebex.Net;
using Rebex.TerminalEmulation;
using orajx;

namespace orajx
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet client, SslMode sslMode, TlsParameters tlsParameters) : base(new egqam(socketFactory, client, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell starts with the client's timeout at construction time.
            base.Timeout = client.Timeout;
        }
    }
}
