/*
 * Returns fixed product details for a Telnet component, and defines a shell whose channel is built
 * from a socket factory, Telnet settings and SSL/TLS options.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace avzmu
{
    internal static class ProductInfoProvider
    {
        public static kzkrm GetProductInfo()
        {
            neorc asm_flags = (neorc)8192;
            cepgx target_platform = (cepgx)0;
            return new kzkrm(asm_flags, "Telnet", 9820, "8.0.9820", ".NET Framework 4.6-4.8", target_platform);
        }
    }

    internal class TelnetClientShell : Shell
    {
        internal TelnetClientShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new xzhmn(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // Timeout is copied once at construction, so later changes to telnet.Timeout do not
            // reach this shell.
            base.Timeout = telnet.Timeout;
        }
    }
}
