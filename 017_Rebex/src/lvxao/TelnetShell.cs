/*
 * Creates a Shell that runs over a Telnet connection by passing the socket factory, SSL mode and
 * TLS settings to a vcmoz channel with fixed channel options.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

#pragma warning disable CS0169
#pragma warning disable CS0649
#pragma warning disable CS1591

namespace lvxao
{
    internal class TelnetShell : Shell
    {
        private const ShellChannelOptions DefaultChannelOptions = (ShellChannelOptions)3;

        internal TelnetShell(
            ISocketFactory socketFactory,
            Telnet telnet,
            SslMode sslMode,
            TlsParameters tlsParameters)
            : base(new vcmoz(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, DefaultChannelOptions))
        {
            // The timeout is read once here, so later changes to the Telnet object's Timeout do
            // not reach this shell.
            base.Timeout = telnet.Timeout;
        }
    }
}
