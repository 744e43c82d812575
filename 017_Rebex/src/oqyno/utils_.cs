/*
 * Returns fixed Telnet product details and builds a Shell that runs over a Telnet connection with
 * the given socket factory and TLS settings.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace oqyno
{
    internal static class TelnetProductInfo
    {
        public static kbmps GetProductInfo()
        {
            return new kbmps((sycfs)8192, "Telnet", 9083, "7.0.9083", ".NET Standard 2.0", (pmlit)1);
        }
    }

    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new dkljd(factory, telnet, sslMode, tlsParameters,
              null, -1, -1, (ShellChannelOptions)3))
        {
            // The shell starts with the Telnet object's timeout.
            this.Timeout = telnet.Timeout;
        }
    }
}
