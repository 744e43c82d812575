/*
 * Builds a fixed product record and a Telnet-backed Shell that passes its socket factory, TLS mode
 * and parameters to the base channel with prompt and echo checks on.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace tvgfa
{
    internal static class ProductInfo
    {
        public static ucawh Create()
        {
            return new ucawh(wvmse.Telnet, "Telnet", 8865, "7.0.8865", ".NET 5.0", ejrsw.Net50);
        }
    }

    internal class TelnetShell : Shell
    {
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new okiqt(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.CheckPrompt | ShellChannelOptions.CheckEcho))
        {
            // Copies the Telnet object's Timeout at construction, so later changes to it don't
            // affect this shell.
            Timeout = telnet.Timeout;
        }
    }
}
