/*
 * Exposes a Telnet session as a Shell by wrapping the socket factory, Telnet client, TLS mode and
 * TLS parameters in the channel object the base class is built on.
 */
using Rebex;
using Rebex.Net;
using Rebex.IO;
using Rebex.TerminalEmulation;

using evzpv;

namespace evzpv
{
    /// <summary>
    /// Telnet shell.
    /// </summary>
    internal class TelnetShell : Shell
    {
        /// <summary>
        /// Initializes a new instance from the given parameters.
        /// </summary>
        internal TelnetShell(
            ISocketFactory socketFactory,
            Telnet client,
            SslMode tlsMode,
            TlsParameters tlsParameters
        )
            : base(new fpokl(
                socketFactory,
                client,
                tlsMode,
                tlsParameters,
                null,
                -1,
                -1,
                (ShellChannelOptions)3
                ))
        {
            // Runs after the base constructor, so the shell starts with the same timeout as the
            // client it wraps.
            this.Timeout = client.Timeout;
        }
    }
}
