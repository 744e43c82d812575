namespace Rebex.Net.TelnetInternals {
    
    
    /// <summary>
    /// Telnet shell.
    /// </summary>
    internal class TelnetShell : global::Rebex.TerminalEmulation.Shell {
        
        /// <summary>
        /// Initializes a new instance of <see cref="TelnetShell"/>.
        /// </summary>
        internal TelnetShell(global::Rebex.Net.ISocketFactory factory, global::Rebex.Net.Telnet telnet, global::Rebex.Net.SslMode security, global::Rebex.Net.TlsParameters tls) : 
                base(new TelnetShellChannel(factory, telnet, security, tls)) {
            // The shell copies the connection's timeout once at construction, so changing the
            // Telnet object's timeout afterwards does not affect this shell.
            this.Timeout = telnet.Timeout;
        }
    }
}
