/*
 * A Shell built over a new rrdyh channel; qbugo exposes DetectKnownShell to callers.
 */
namespace aymjo {
	using System.Net.Sockets;
	using System.Net.Security;
	using Rebex;
	using Rebex.IO;

	using Rebex.Net;
	using Rebex.TerminalEmulation;

	internal class vlfma : Shell {
		internal vlfma(Ssh ssh, SshChannel channel, ShellChannelOptions options) : base(new rrdyh(ssh, channel, options)) {
		}
		internal void qbugo() {
			this.DetectKnownShell();
		}
	}
}
