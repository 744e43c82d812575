/*
 * Supplies fixed product metadata for the Telnet build and defines a terminal shell whose channel
 * is built from the caller's socket factory, Telnet client, SSL mode and TLS parameters.
 */
namespace TelnetInternals
{
    internal static class ProductInfo
    {
        public static ProductVersionInfo GetProductInfo()
            => new(ProductKind.Telnet, "Telnet", 9649, "7.0.9649", ".NET 8", TargetPlatform.NetCore);
    }
}
namespace TelnetInternals
{
    internal class TelnetShell: Rebex.TerminalEmulation.Shell
    {
        /// <summary>
        /// The base shell receives a channel created with both echo and line mode options set.
        /// </summary>
        internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, Rebex.TerminalEmulation.ShellChannelOptions.Echo | Rebex.TerminalEmulation.ShellChannelOptions.LineMode))
        {
            // The shell starts with the Telnet client's timeout, read once during construction.
            base.Timeout = telnet.Timeout;
        }

    }
}
