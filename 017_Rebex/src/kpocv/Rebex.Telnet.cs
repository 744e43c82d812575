using Rebex.Net;
using Rebex.TerminalEmulation;

namespace kpocv
{
	/// <summary>
	/// Static entry that reports this module's name and version; the version text and the numeric
	/// build value passed beside it carry the same number, so change both together.
	/// </summary>
	static class TelnetModule
	{
		/// <summary>Gets the module information.</summary>
		public static fugal GetModuleInfo() => new fugal((hhowa)8192, "Telnet", 9561, "7.0.9561", ".NET Standard 2.1", (qtkws)1);
	}
}

namespace kpocv
{
	/// <summary>Shell running over a Telnet connection.</summary>
	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		/// <summary>Initializes a new instance of the <see cref="TelnetShell"/> class.</summary>
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new wjfry(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3)) => base.Timeout = telnet.Timeout;
	}
}
