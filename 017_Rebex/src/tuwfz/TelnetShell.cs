/*
 * Adapts a Telnet client to the terminal-emulation Shell base class. It hands the socket factory,
 * client, SSL mode and TLS parameters to a ubdci instance, then copies the client's timeout onto
 * the shell.
 */
namespace tuwfz {
    using System.Net.Sockets;
    using System.Threading;
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Certificates;
    using Rebex.TerminalEmulation;
    
    
    internal class TelnetShell : Rebex.TerminalEmulation.Shell {
        
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : 
                base(new ubdci(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ((Rebex.TerminalEmulation.ShellChannelOptions)(3)))) {
            this.Timeout = telnet.Timeout;
        }
    }
}
