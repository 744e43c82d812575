namespace dofmi {
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Net.Sockets;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Threading;
	using Rebex;
	using Rebex.Net;
	using Rebex.TerminalEmulation;

	/// <summary>
	/// General information about the product.
	/// </summary>
	internal static class ProductInfo {

		/// <summary>
		/// Retrieves general product info.
		/// </summary>
		public static ropaz GetInfo() {

			// The build number 9147 must match the last part of the version string "7.0.9147".
			return new ropaz(jvebr.eTelnet, "Telnet", 9147, "7.0.9147", ".NET Framework 4.0-4.8", fihbe.eCommercialDeveloperLicense);
		}
	}

	/// <summary>
	/// Shell running over a Telnet connection.
	/// </summary>
	internal class TelnetSessionShell : Shell {

		/// <summary>
		/// Creates the shell and takes the timeout from the Telnet connection.
		/// </summary>
		internal TelnetSessionShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new deblb(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.vlz)) {
			// The base constructor builds the channel before any timeout is known, so the Telnet
			// connection's timeout is copied afterwards to make the shell use the same limit.
			base.Timeout = telnet.Timeout;
		}
	}
}
