using zgsig = przdo.yanmq;
using emvyp = przdo.uotis;
using lbkdb = przdo.gmpnf;
using TelnetShellChannel = Rebex.TerminalEmulation.TelnetShellChannel;
namespace sjqkt
{
    /// <summary>
    /// Provides the product and version information of this assembly.
    /// </summary>
    internal static class TelnetProductInfo
    {
        public static zgsig GetProductInfo()
        {
            return new zgsig((emvyp)8192, "Telnet", 9820, "8.0.9820", ".NET 11", (lbkdb)1);
        }
    }

    /// <summary>
    /// Telnet terminal emulation shell.
    /// </summary>
    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        /// <summary>
        /// The shell channel gets null, -1, -1 and Shell | Terminal options as fixed values, and only
        /// the socket factory, Telnet object, SSL mode and TLS parameters come from the caller.
        /// </summary>
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1,
                Rebex.TerminalEmulation.ShellChannelOptions.Shell | Rebex.TerminalEmulation.ShellChannelOptions.Terminal))
        {
            // Copies the timeout from the Telnet object once, when the shell is built, so changing
            // telnet.Timeout afterwards does not change this shell's timeout.
            Timeout = telnet.Timeout;
        }
    }
}
