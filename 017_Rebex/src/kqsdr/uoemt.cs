/*
 * Reports fixed Telnet product details, and wraps a Telnet client in a terminal shell whose
 * channel combines the socket factory, TLS mode and parameters.
 */
namespace kqsdr
{
    internal static class ProductInfo
    {
        public static tflpx GetProductInfo()
        {
            return new tflpx(jjehd.Telnet, "Telnet", 8865, "7.0.8865", ".NET Standard 2.1", dtftg.NetStandard);
        }
    }


    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new fgowc(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.EnableDebugChannel))
        {
            // Timeout is copied from the client once, at construction.
            base.Timeout = telnet.Timeout;
        }
    }
}
