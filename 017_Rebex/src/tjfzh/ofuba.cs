/*
 * Wraps a Telnet session as a Shell over a yfhyn channel that auto-detects new lines and terminal
 * type.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace tjfzh
{
	// General shell channel.
	internal class ofuba : Shell
	{
		internal ofuba(ISocketFactory _socketFactory, Telnet session, SslMode sslmode, TlsParameters sslParams)
			: base(new yfhyn(_socketFactory, session, sslmode, sslParams, null, -1, -1, ShellChannelOptions.AutoDetectNewLine | ShellChannelOptions.AutoDetectTerminalType))
		{
			// The shell takes the session's timeout at construction time.
			this.Timeout = session.Timeout;
		}
	}
}
