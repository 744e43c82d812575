using nwfws;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;

namespace nwfws
{
	[CompilerGenerated]
	[GeneratedCode("Rebex.VersionInfoGenerator", "1.0.0.0")]
	internal static class VersionInfo
	{
		public static aweur GetVersionInfo()
		{
			return new aweur(aeice.lwfew, "Telnet", 9649, "7.0.9649", ".NET Framework 4.6-4.8", default(qokck));
		}
	}
}

namespace nwfws
{
	[CompilerGenerated]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new dyjxc(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			base.Timeout = telnet.Timeout;
		}
	}
}
