/*
 * Adapts a Telnet client to the Shell base class by wrapping its socket factory, Telnet instance
 * and TLS settings in a dllfx object passed to the base constructor, with ReuseFlag and
 * RequireConnectionBuffering combined.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

using Rebex.Net;
using Rebex.TerminalEmulation;

namespace ypdmu
{
	[SuppressMessage("ReSharper", "CheckNamespace")]
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
	[SuppressMessage("ReSharper", "UnusedMember.Global")]
	[SuppressMessage("ReSharper", "SwitchStatementHandlesSomeKnownEnumValuesWithDefault")]
	[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Generated.")]
	[SuppressMessage("ReSharper", "UnusedType.Global")]
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
			: base(new dllfx(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.ReuseFlag |ShellChannelOptions.RequireConnectionBuffering))
		{
			// Runs after base construction, so the shell starts with the Telnet instance's
			// timeout.
			base.Timeout = telnet.Timeout;
		}
	}
}
