using Rebex.TerminalEmulation;
using Rebex.Net;

namespace draralor
{
    /// <hide/>
    internal class TelnetShell : Shell
    {
        /// <summary>
        /// The factory, telnet, security mode and TLS settings all go to the zjqai passed to Shell.
        /// </summary>
        internal TelnetShell(Rebex.Net.ISocketFactory factory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode security, Rebex.Net.TlsParameters tls)
            : base(new zjqai(factory, telnet, security, tls))
        {
            // The shell timeout is copied from the Telnet connection when constructed; later
            // connection changes are not picked up here.
            this.Timeout = telnet.Timeout;
        }
    }
}
