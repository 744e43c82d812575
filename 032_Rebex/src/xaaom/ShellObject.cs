/*
 * Wraps an SSH channel in a new ShellChannelImpl, hands it to the Shell base, and exposes
 * known-shell detection.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace xaaom
{
	internal class ShellObject : Shell
	{
		internal ShellObject(Ssh ssh, SshChannel channel, ShellChannelOptions options) : base
		(new ShellChannelImpl(ssh, channel, options)) { }

		internal void DetectShell() { DetectKnownShell(); }
	}
}
