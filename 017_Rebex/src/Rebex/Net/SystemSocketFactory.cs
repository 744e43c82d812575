/*
 * Builds a Telnet shell on a channel set up with the given socket factory, SSL mode and TLS
 * parameters, and returns a fixed description of the Telnet component.
 */
using System.Net.Sockets;

using Rebex.TerminalEmulation;
using System.Net.Security;

namespace Rebex.Net
{
    #region exported

    internal class TelnetSslShell : Shell
    {
        internal TelnetSslShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.UseExponentialTimeout | ShellChannelOptions.AllowTerminalResize))
        {
            // The shell takes the Telnet client's timeout, so both start with the same limit.
            this.Timeout = telnet.Timeout;
        }
    }

    #endregion


    internal static class SolutionInfoProvider
    {
        public static SolutionInfo GetSolutionInfo()
        {
            return new SolutionInfo(SolutionType.CommunicationComponents, "Telnet", 8865, "7.0.8865", ".NET Framework 3.5 SP1", SolutionFlags.Standard);
        }
    }
}
