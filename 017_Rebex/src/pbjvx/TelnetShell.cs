/*
 * Sets up a shell over a Telnet connection by handing the socket factory, Telnet object, SSL mode
 * and TLS parameters to an rzhye channel built with ShellChannelOptions.TelnetCommands.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.TerminalEmulation;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Threading;

namespace pbjvx
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new rzhye(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.TelnetCommands))
        {
            // The shell's timeout is read from the Telnet object once, when the shell is
            // constructed.
            Timeout = telnet.Timeout;
        }
    }
}
