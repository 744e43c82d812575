/*
 * Runs a shell over a Telnet channel built from the given socket factory, Telnet object, SSL mode
 * and TLS parameters, and gives the shell the Telnet object's timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;
using System.Diagnostics.CodeAnalysis;


// Represents a shell running over a Telnet connection
namespace TelnetInternal
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell uses the same timeout as the Telnet object it was created from.
            Timeout = telnet.Timeout;
        }
    }
}
