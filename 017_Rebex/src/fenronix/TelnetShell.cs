/*
 * Presents a Telnet session as a Shell by handing the base class a channel built from the given
 * socket factory, Telnet client and TLS settings.
 */
namespace fenronix
{
    using Rebex.TerminalEmulation;
    using Rebex.Net;

    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new ldnhs(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell's Timeout is set once from the Telnet client here, when the shell is
            // constructed.
            base.Timeout = telnet.Timeout;
        }
    }
}
