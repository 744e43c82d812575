/*
 * Supplies Telnet product details and a Shell variant whose channel runs over a Telnet connection,
 * treating a lone carriage return as a new line and echoing input locally; the shell starts with
 * the Telnet object's timeout.
 */
namespace ewzmf

{
	using Rebex;
	using System.Net.Sockets;
	using ulvng;
	using ahkrl;
	using fjnkm;
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using System.Security.Cryptography.X509Certificates;
	using Rebex.TerminalEmulation;

	internal static class TelnetProductInfo
	{
		public static rmeoy Create()
		{
			// A new info object is built on each call.
			return new rmeoy( jsufu.Telnet, "Telnet", 9797, "8.0.9797", ".NET Compact Framework 3.9", ekssv.pnofb );
		}
	}

	/// <summary>
	/// Shell implementation tweaked for telnet-specific needs.
	/// </summary>
	internal class TelnetShell : Shell
	{
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		internal TelnetShell( ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters parameters )
			: base( new lqkda( socketFactory, telnet, sslMode, parameters, null, -1, -1, ShellChannelOptions.JustCarriageReturnMakesNewLine | ShellChannelOptions.LocalEcho ) )
		{
			// This reads the Telnet timeout once, when the shell is constructed.
			Timeout = telnet.Timeout;
		}
	}
}
