/*
 * Shell over one SSH channel, built by passing the connection, channel and options to the base
 * through an mbldg.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace scqvq;

internal class SshShellSession : Shell
{
	internal SshShellSession(Ssh ssh, SshChannel channel, ShellChannelOptions options)
		: base(new mbldg(ssh, channel, options))
	{
	}

	/// <summary>
	/// Lets internal callers run the base class's known-shell detection.
	/// </summary>
	internal void DetectShell()
	{
		DetectKnownShell();
	}
}
