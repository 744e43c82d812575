/*
 * Builds a command line shell on a Telnet channel made from the given socket factory, Telnet
 * client and TLS settings.
 */
namespace Rebex.Net
{
    using Rebex.Net;
    using Rebex.TerminalEmulation;

    /// <summary>Provides access to a remote Telnet command line shell.</summary>
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // Takes the Telnet client's timeout as the shell's timeout when the shell is created.
            this.Timeout = telnet.Timeout;
        }
    }
}
