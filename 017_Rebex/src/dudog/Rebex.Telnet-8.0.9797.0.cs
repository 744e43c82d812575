/*
 * Builds a fixed version record for the telnet product and a shell that opens its channel from a
 * telnet object, copying that object's timeout when constructed.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace dudog
{
    internal static class ProductInfo
    {
        public static xkoyi GetVersionInfo()
        {
            return (new xkoyi((qcdxj)0x2000, "Telnet", 9797, "8.0.9797", ".NET 5", (jiikf)1));
        }
    }

    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new iacps(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // The timeout is read only once, at construction, so this shell starts with the same
            // timeout as the telnet object.
            base.Timeout = telnet.Timeout;
        }
    }
}
