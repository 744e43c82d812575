namespace TelnetInternals
{
    using System.Net.Sockets;
    using Rebex.Net;
    using Rebex.Security.Certificates;
    using Rebex.TerminalEmulation;

    /// <summary>
    /// Provides the product information of the Telnet component.
    /// </summary>
    internal static class ProductInfoProvider
    {
        /// <summary>
        /// A new ProductInfo is built on each call rather than cached, so callers never share or
        /// mutate a common instance.
        /// </summary>
        public static ProductInfo GetProductInfo()
        {
            // The build number and the version string must stay in step: the last part of
            // "7.0.9048" repeats 9048, and the platform name ".NET Core 3.1" matches
            // ProductPlatform.NetCore, so any update has to change all of them together.
            return new ProductInfo(ProductFeatures.Telnet, "Telnet", 9048, "7.0.9048", ".NET Core 3.1", ProductPlatform.NetCore);
        }
    }

    /// <summary>
    /// <para>Provides a high-level Telnet Shell interface. Use it to perform a command-line evaluation scenarios.</para>
    /// <para>Use the <see cref="Shell.DataReceived">
    /// DataReceived</see> event to process the incoming data. The event is raised whenever new data can be read.
    /// Alternatively, call the <see cref="Rebex.TerminalEmulation.Shell.Read()">Read</see> method to read data from the Shell
    /// using a classic synchronous method.
    /// To write data to the underlying channel, use the <see cref="Rebex.TerminalEmulation.Shell.Write(string)">Write</see>method.</para>
    /// To terminate the connection use close methods (<see cref="Rebex.TerminalEmulation.Shell.Close"/> and
    /// <see cref="Rebex.TerminalEmulation.Shell.Close(int, string)"/>).
    /// </summary>
    internal class TelnetShell : Shell
    {
        /// <summary>
        /// Provides a high-level Telnet Shell interface. Use it to perform a command-line evaluation scenarios.
        /// </summary>
        /// <param name="socketFactory">Instance of implementation of <see cref="ISocketFactory"/> through which are to be created sockets for this client.</param>
        /// <param name="parent">Parent Telnet session.</param>
        /// <param name="sslMode">SSL mode (implicit, explicit or none) to be used when establishing secured connection. Note that you may change security strength or control SSL
        /// certificate processing by manipulating the <paramref name="tlsParameters"/> parameter of type <see cref="TlsParameters"/>.</param>
        /// <param name="tlsParameters">TLS/SSL parameters. Use this argument to control session upgrade process (socket upgrade or Telnet level renegotiation - depands on transport layer),
        /// to set strength of the connection and control the security level or adjust certificate validation and client-side certificates, such as when client certificate is needed to connect
        /// against secured endpoint (it is necessary to pass valid client certificate into <paramref name="tlsParameters"/> in such situation).</param>
        internal TelnetShell(ISocketFactory socketFactory, Telnet parent, SslMode sslMode, TlsParameters tlsParameters)
            : base(new TelnetShellChannel(socketFactory, parent, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // Copied once at construction, so the shell starts with the parent session's read
            // timeout; changing the parent's Timeout afterwards does not reach this shell, which
            // keeps its own value.
            this.Timeout = parent.Timeout;
        }
    }
}
