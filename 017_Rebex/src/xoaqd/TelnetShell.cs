using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Buffer;
using Rebex.TerminalEmulation.Logging;
using System.Net.Sockets;

namespace xoaqd
{
    /// <summary>
    /// Represents the Telnet shell - a special terminal of a remote Telnet server.
    /// </summary>
    internal class TelnetShell : Shell
    {
        /// <summary>
        /// Creates a Telnet shell, registered to a <see cref="Telnet" /> client.
        /// </summary>
        /// <param name="telnet">A <see cref="Telnet" /> client.</param>
        internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
            : base(new kijfr(factory, telnet, security, tls, null, -1, -1, ShellChannelOptions.ji))
        {
            // The client's timeout is read only here, once, while the shell is created, so the
            // shell starts with whatever timeout the client has at that moment.
            Timeout = telnet.Timeout;
        }
    }
}
