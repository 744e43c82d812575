/*
 * Adapts a Telnet connection to the Shell base class by passing it a lnxwz channel built from the
 * socket factory, Telnet object and TLS settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace axqwa
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
      : base((ShellChannel)new lnxwz(socketFactory, telnet, sslMode, tlsParameters, (string)null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell starts with the Telnet object's timeout, read when the constructor runs.
            this.Timeout = telnet.Timeout;
        }
    }
}
