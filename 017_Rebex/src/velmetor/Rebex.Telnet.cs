/*
 * Supplies fixed build details for the Telnet component and a terminal shell session that runs
 * over a Telnet connection.
 */
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace velmetor
{
    internal static class ProductBuildInfo
    {
        public static bodda GetBuildInfo()
        {
            return new bodda(rkoro.Telnet, "Telnet", 9673, "8.0.9673", ".NET Compact Framework 3.9", beith.DemoMode);
        }
    }
}

namespace velmetor
{
    internal class TelnetShellSession : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShellSession(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new qmcyo(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.LogAll))
        {
            // Sets the session timeout from the Telnet object's timeout when the session is
            // constructed.
            this.Timeout = telnet.Timeout;
        }
    }
}
