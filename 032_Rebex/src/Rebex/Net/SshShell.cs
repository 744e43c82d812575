using System.Security.Cryptography;

using Rebex.Diagnostics;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	/// <summary>
	/// Shell wrapper whose transport is always an SshShellChannel built from the given client,
	/// channel and flags.
	/// </summary>
	internal class SshShell : Shell
	{
		/// <summary>
		/// Initializes new <see cref="SshShell"/> using the specified flags.
		/// </summary>
		/// <param name="ssh">An SSH client connected and authenticated to a server.</param>
		/// <param name="channel">An SSH channel provided by the server session.</param>
		/// <param name="flags">Options of the shell channel.</param>
		internal SshShell(Ssh ssh, SshChannel channel, ShellChannelOptions flags)
			: base(new SshShellChannel(ssh, channel, flags))
		{

		}

		/// <summary>
		/// Hides the base method with internal access, so code holding an SshShell can start shell
		/// detection without reaching the base member directly.
		/// </summary>
		internal void DetectKnownShell()
		{
			base.DetectKnownShell();
		}
	}
}
