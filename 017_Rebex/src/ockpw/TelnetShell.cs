/*
 * Adapts a Telnet session into a Shell, passing the base class a channel built from the session's
 * settings.
 */
using ockpw;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace ockpw;

internal class TelnetShell : Shell
{
    internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
        : base(new yihoj(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
    {
        // Sets the shell's timeout to the session's value at construction time.
        base.Timeout = telnet.Timeout;
    }
}
