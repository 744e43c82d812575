/*
 * Opens a terminal shell over Telnet by wrapping the given socket factory, Telnet instance and TLS
 * settings in a channel object for the base shell.
 */
namespace Rebex.Net.TelnetSupport;

using euyfk;
using Rebex.Net;
using Rebex.TerminalEmulation;

internal class TelnetShell : Shell
{
    internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
        : base(new xgbnv(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
    {
        // The shell starts with the Telnet instance's timeout.
        base.Timeout = telnet.Timeout;
    }
}
