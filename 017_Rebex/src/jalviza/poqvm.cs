/*
 * Supplies fixed Telnet product details and a terminal shell that runs over a Telnet connection
 * through a zcveb channel.
 */
namespace jalviza
{
    internal static class TelnetProductInfo
    {
        public static hsfdz GetProductInfo()
        {
            return new hsfdz(
                jvppa.Telnet,
                "Telnet",
                9119,
                "7.0.9119",
                ".NET Core 3.1",
                rmvjx.EduversionCommercial
            );
        }
    }

    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        /// <summary>
        /// The channel is started with its reader running and set to answer common requests by
        /// itself.
        /// </summary>
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new zcveb(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.StartReader | Rebex.TerminalEmulation.ShellChannelOptions.AutoAnswerCommonRequests))
        {
            // The Telnet timeout is read once here, when the shell is built.
            this.Timeout = telnet.Timeout;
        }
    }
}
