/*
 * Wraps a Telnet client in an xpskr channel with flow control and raw input, so it can drive a
 * Shell that uses the client's timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace privaria
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory factory, Telnet client, SslMode sslMode, TlsParameters sslParameters)
            : base(new xpskr(factory, client, sslMode, sslParameters, null, -1, -1, ShellChannelOptions.FlowControl | ShellChannelOptions.RawInput))
        {
            base.Timeout = client.Timeout;
        }
    }
}
