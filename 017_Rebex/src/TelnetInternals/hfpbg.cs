using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;
using System.Net.Sockets;
using System.Threading;

namespace TelnetInternals
{
	/// <summary>
	/// Contains license information for the <see cref="Telnet"/> class.
	/// </summary>
	internal static class TelnetLicense
	{
		/// <summary>
		/// Creates the product information used by license verification.
		/// </summary>
		public static LicenseInfo CreateInfo()
		{
			// License verification reads these product and version values, so they must match the
			// component the license was issued for.
			return new LicenseInfo(LicenseProduct.Telnet, "Telnet", 9448, "7.0.9448", ".NET 6", ObfuscationState.Obfuscated);
		}
	}

	/// <summary>
	/// Provides an interactive shell over network.
	/// </summary>
	internal class TelnetShell : Shell
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TelnetShell"/> class.
		/// </summary>
		/// <param name="socketFactory">A socket factory used to create the socket.</param>
		/// <param name="client">The <see cref="Telnet"/> client.</param>
		/// <param name="sslMode">The <see cref="SslMode"/> SSL mode.</param>
		/// <param name="parameters">The <see cref="TlsParameters"/> SSL parameters.</param>
		internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters parameters) : base(new TelnetShellChannel(socketFactory, client, sslMode, parameters, null, -1, -1, (ShellChannelOptions)3))
		{
			// The client's timeout is read once, when the shell is built, so later changes to the
			// client's Timeout do not reach this shell. The base constructor has already created
			// the channel by this point.
			Timeout = client.Timeout;
		}
	}
}
