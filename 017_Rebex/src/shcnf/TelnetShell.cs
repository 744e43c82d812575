/*
 * Turns a Telnet client's settings (socket factory, SSL mode and TLS parameters) into a terminal
 * shell by passing them, wrapped in one object, to the base Shell constructor.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace shcnf
{
    class TelnetShell : Rebex.TerminalEmulation.Shell // Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory factory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode security, Rebex.Net.TlsParameters tls) : base(new pfwor(factory, telnet, security, tls)) // ShellChannel
        {
            // The shell takes the Telnet client's timeout at construction.
            this.Timeout = telnet.Timeout;
        }
    }
    
}
