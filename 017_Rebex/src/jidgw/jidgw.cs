/*
 * Builds a fixed efsmf record for the Telnet product, and a Shell that runs over a vatld channel
 * built from the given socket factory, Telnet object, SSL mode and TLS parameters.
 */
using Rebex.TerminalEmulation;
using Rebex.Net;

namespace jidgw
{
    static internal class ProductInfo
    {
        public static efsmf Create()
        {
            return new efsmf((gblvt)8192, "Telnet", 9797, "8.0.9797", ".NET 9", (rtdui)1);
        }
    }
}
namespace jidgw
{
    class TelnetShell: Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters parameters): base((Rebex.TerminalEmulation.ShellChannel)new jidgw.vatld(socketFactory, telnet, sslMode, parameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)(3)))
        {
            // The shell copies its timeout from the Telnet object given here.
            base.Timeout = telnet.Timeout;
        }
    }
}
