/*
 * Supplies product details for the Telnet client and a terminal shell that runs over a Telnet
 * connection using a given socket factory, SSL mode and TLS parameters.
 */
using System.Net.Sockets;
using System.Net.Security;
using System.Threading;
using System.Runtime.CompilerServices;

namespace chfvc
{
	/// <summary>
    /// Provides information about the product.
    /// </summary>
    internal static class ProductInfo
    {
        /// <summary>
        /// Gets product information.
        /// </summary>
        public static vqcdv GetProductInfo()
		{
			// The version string is joined from two parts into "8.0.9709", which matches the build
			// number 9709 passed alongside it.
			return new vqcdv(yhkrk.TelnetClient, "Telnet", 9709, "8.0" + ".9709", ".NET Core 3.1", bxopq.Default);
        }
    }
}

namespace chfvc
{
    internal class TelnetShell : Rebex.TerminalEmulation.Shell
    {
        internal TelnetShell(Rebex.Net.ISocketFactory connectionFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
            : base(new qcaxo(connectionFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
        {
            // The timeout is read once, here, from the Telnet object.
            this.Timeout = telnet.Timeout;
        }
    }
}
