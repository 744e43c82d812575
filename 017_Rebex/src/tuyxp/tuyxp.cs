/*
 * Builds a fixed Telnet product-info record, and a Shell that runs over a qbxlx channel built from
 * the given Telnet connection and settings, taking that connection's timeout.
 */
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace tuyxp
{
	internal static class TelnetProductInfo
	{
		public static dvzki GetProductInfo()
		{
			return new dvzki((nfwaj)8192, "Telnet", 9673, "8.0.9673", ".NET 8", (qxuye)1);
		}
	}

	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new qbxlx(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// The timeout is read once here, so later changes to telnet.Timeout do not reach this
			// shell.
			base.Timeout = telnet.Timeout;
		}
	}
}
