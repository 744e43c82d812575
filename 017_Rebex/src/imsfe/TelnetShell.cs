/*
 * Wraps a Telnet session in a uptam channel that echoes input and commands, and exposes it as a
 * Shell.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace imsfe
{
    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls) 
            : base(new uptam(factory, telnet, security, tls, null, -1, -1, ShellChannelOptions.EchoInput | ShellChannelOptions.EchoCommand))
        {
            // The timeout is copied from the Telnet object once, at construction.
            base.Timeout = telnet.Timeout;
        }
    }
}
