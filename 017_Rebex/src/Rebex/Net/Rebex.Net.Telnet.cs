/*
 * Reports the Telnet assembly's version and feature details, and defines a terminal shell built
 * over a Telnet channel that takes the client's timeout.
 */
using System.Threading;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	internal static class _HotFix
	{
		public static AssemblyVersionInfo GetAssemblyVersionInfo()
		{
			return new AssemblyVersionInfo(
					AssemblyFeatures.Telnet,
					"Telnet",
					9272,
					"R5.18",
					".NET Compact Framework 3.5",
					AssemblyArchitecture.AnyCPU
				);
		}
	}
}



namespace Rebex.Net
{
	#region --- _TelnetChannel ------------------------------------------------
	// Shell running over a telnet channel.
	internal class _TelnetChannel : Rebex.TerminalEmulation.Shell
	{
		/// <summary>
		/// The channel implementation is built from the socket factory, client and SSL settings
		/// before the shell base sees it.
		/// </summary>
		internal _TelnetChannel(Rebex.Net.ISocketFactory f, Telnet telnet, SslMode ssl, TlsParameters parameters) : base(new _TelnetChannelImpl(f, telnet, ssl, parameters))
		{
			// Reads the client's timeout once, when the shell is constructed.
			base.Timeout = telnet.Timeout;
		}
		
	}
	#endregion
}
