using Rebex.Net;
using Rebex.TerminalEmulation;

namespace TelnetInternals
{
    /// <summary>
    /// A terminal emulation <see cref="Shell"/> that communicates with a remote host over the Telnet protocol.
    /// </summary>
    /// <remarks>
    /// The shell takes over the timeout of the <see cref="Telnet"/> instance it was created for.
    /// </remarks>
    [InternalMarker]
    internal class TelnetTerminalShell : Shell
    {
        /// <summary>
        /// Channel options are passed as a raw enum value; the two -1 arguments are forwarded
        /// unchanged to the channel.
        /// </summary>
        internal TelnetTerminalShell(ISocketFactory proxy, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new TelnetShellChannel(proxy, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // Copied once at construction, so later changes to the Telnet timeout do not reach
            // this shell.
            this.Timeout = telnet.Timeout;
        }
    }
}
