/*
 * Builds a terminal shell on a dxbry channel created from the given socket factory, Telnet owner,
 * SSL mode and TLS parameters, then sets the shell's timeout from the owner's Timeout at
 * construction.
 */
namespace ccyci
{
    using System.Net.Sockets;
    using System.Threading;
    using Rebex;
    using Rebex.Net;
    using Rebex.Security;
    using Rebex.Security.Cryptography;
    using TerminalEmulation = Rebex.TerminalEmulation;

    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet owner, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new dxbry(socketFactory, owner, sslMode, tlsParameters, null, -1, -1, (TerminalEmulation.ShellChannelOptions)3))
        {
            Timeout = owner.Timeout;
        }
    }
}
