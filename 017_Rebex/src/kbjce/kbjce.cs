/*
 * Builds a product description for the Telnet build, and a shell that runs over a Telnet session
 * wrapped in a channel object, with the session's timeout.
 */
namespace kbjce
{
    internal static class ProductInfo
    {
        public static vccpx Create()
        {
            return new vccpx(jlqsb.gguxg, "Telnet", 9673, "8.0.9673", ".NET Standard 2.0", dyffy.asmbl);
        }
    }

    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        /// <summary>
        /// The shell's channel gets the socket factory, session, SSL mode and TLS parameters.
        /// </summary>
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base((Rebex.TerminalEmulation.ShellChannel)new pfkqy(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
        {
            // The timeout is read once, when the shell is built.
            base.Timeout = telnet.Timeout;
        }
    }
}
