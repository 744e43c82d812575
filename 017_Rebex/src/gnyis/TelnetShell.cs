/*
 * Shell over a Telnet session, whose channel is built from the given socket factory, TLS mode and
 * TLS parameters.
 */
namespace gnyis
{
    using Rebex.Net;

    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : 
                base(new kghcj(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ((Rebex.TerminalEmulation.ShellChannelOptions)(3))))
        {
            // Takes the Telnet timeout once, at construction.
            this.Timeout = telnet.Timeout;
        }
    }
}
