using Rebex.TerminalEmulation;
using Rebex.Net;
using Rebex;

namespace kqsdr
{
	/// <summary>
	/// Shell instance that does not detect shell kind until requested explicitely.
	/// </summary>
	internal class DeferredShell : Shell
	{
		/// <summary>
		/// Create new shell instance.
		/// </summary>
		/// <param name="client">SSH client.</param>
		/// <param name="channel">SSH channel.</param>
		/// <param name="options">Shell options.</param>
		internal DeferredShell(Ssh client, SshChannel channel, ShellChannelOptions options) : base(new fjipd(client, channel, options)) { }

		/// <summary>
		/// Detects and caches remote shell kind.
		/// </summary>
		internal void DetectShell()
		{
			// Detection runs only when this is called, not at construction, so callers control
			// when the remote shell is probed.
			DetectKnownShell();
		}
	}
}
