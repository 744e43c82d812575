/*
 * Supplies product metadata for the Telnet assembly and defines a shell over a Telnet client,
 * whose channel wraps the socket factory, client and TLS settings before the base Shell receives
 * it.
 */
using System.Runtime.Versioning;
using Rebex.Net;
using System.Runtime.CompilerServices;
using Rebex.TerminalEmulation;
using Rebex;
namespace TelnetCore
{
	internal static class AssemblyProductInfo
	{
		public static Rebex.bgqkk GetProductInfo()
		{
			return new Rebex.bgqkk((Rebex.oofkr)8192,
				"Telnet", 
				9820, 
				"8.0.9820", 
				".NET Core 3.1", 
				(Rebex.mbere)1);
		}
	}
}
namespace TelnetCore
{
	internal class TelnetShell: Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory p0, Rebex.Net.Telnet p1, 
			Rebex.Net.SslMode p2, Rebex.Net.TlsParameters p3): base(
			new Rebex.TerminalEmulation.prpzv(p0, p1, p2, p3, null, 
			-1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			// The shell takes the client's timeout once, at construction.
			base.Timeout = p1.Timeout;
		}
	}
}
