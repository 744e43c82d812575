/*
 * Supplies product details for a Telnet component and a terminal shell over Telnet, whose channel
 * is built from the given socket factory, TLS mode and parameters with both local and remote echo
 * allowed.
 */
using Rebex.IO;
using Rebex;
using Rebex.Helpers;
using Rebex.IO.Certificates;
using Rebex.Net;
using Rebex.Serialization;
using Rebex.TerminalEmulation;
namespace lhsry
{
    internal static class TelnetProductInfo
    {
        public static maxvt Create()
        {
            return new maxvt((goavz)8192, "Telnet", 8865, "7.0.8865", ".NET Core 3.1", (cfela)1);
        }
    }
}
namespace lhsry
{
    internal class TelnetShell : global::Rebex.TerminalEmulation.Shell
    {
        /// <summary>
        /// Both echo options are passed together, so the channel may echo locally or rely on the
        /// server.
        /// </summary>
        internal TelnetShell(global::Rebex.Net.ISocketFactory socketFactory, global::Rebex.Net.Telnet telnet, global::Rebex.Net.SslMode sslMode, global::Rebex.Net.TlsParameters tlsParameters) : base(new global::Rebex.TerminalEmulation.ehmab(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, global::Rebex.TerminalEmulation.ShellChannelOptions.AllowLocalEcho | global::Rebex.TerminalEmulation.ShellChannelOptions.AllowRemoteEcho))
        {
            // The timeout is read from the Telnet object once, when the shell is built.
            base.Timeout = telnet.Timeout;
        }
    }
}
