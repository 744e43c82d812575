/*
 * Builds a fixed product record labelled Telnet, and a shell whose channel is made from the given
 * socket factory, Telnet client, SSL mode and TLS parameters.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace dsucg
{
    internal static class TelnetProductInfo
    {
        public static qtmlm GetInfo()
        {
            return new qtmlm((anhww)8192, "Telnet", 9147, "7.0.9147", ".NET 7.0", (xdvqy)1);
        }
    }
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new fxhwf(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell takes its timeout from the Telnet client when it is constructed.
            base.Timeout = telnet.Timeout;
        }
    }
}
