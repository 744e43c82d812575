using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
namespace scqvq
{
    /// <summary>
    /// Supplies the fixed module details for this component.
    /// </summary>
    internal static class TelnetModuleInfo
    {
        public static irgey Create()
        {
            // The numeric build and the version string carry the same build number and should be
            // changed together.
            return new irgey(vkqby.Telnet, "Telnet", 9147, "7.0.9147", ".NET 8.0", jdogp.TelnetComponent);
        }
    }

    /// <summary>
    ///     Represents a remote shell that allows connections over the Telnet protocol. This class inherits all its functionality
    ///     from <see cref="T:Rebex.TerminalEmulation.Shell" />.
    /// </summary>
    internal class TelnetShell : Shell
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="T:scqvq.TelnetShell" /> class and connects it to the specified <see cref="T:Rebex.Net.Telnet" /> client.
        /// </summary>
        /// <param name="socketFactory">
        ///     <see cref="T:Rebex.Net.ISocketFactory" /> implementation to use when creating a connection or <see langword="null" /> to use the default implementation.
        /// </param>
        /// <param name="telnet">Connected <see cref="T:Rebex.Net.Telnet" /> client.</param>
        /// <param name="sslMode">Specifies how the secure connection is established.</param>
        /// <param name="tlsParameters">Lets you select the TLS/SSL protocol version and supply a certificate for certificate-based client authentication.</param>
        internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new hpqnk(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
        {
            // The base constructor does not take a timeout, so the shell copies the client's
            // current value afterwards; later changes to the client's timeout are not picked up.
            base.Timeout = telnet.Timeout;
        }
    }
}
