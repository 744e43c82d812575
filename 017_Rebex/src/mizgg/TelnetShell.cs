/*
 * Adapts a Telnet session into a terminal Shell by wrapping it in a yyhca channel built from the
 * socket factory, TLS mode and parameters.
 */
using Rebex;
using Rebex.Net;
using Rebex.IO;
using Rebex.Security;
using Rebex.TerminalEmulation;
using Rebex.Security.Cryptography;


namespace mizgg
{
    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        /// <summary>
        /// With these options, disposing the shell closes the channel and disposes its terminal.
        /// </summary>
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base((Rebex.TerminalEmulation.ShellChannel)new yyhca(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.CloseChannelOnDispose | Rebex.TerminalEmulation.ShellChannelOptions.DisposeTerminalOnDispose))
        {
            this.Timeout = telnet.Timeout;
        }
    }
}
