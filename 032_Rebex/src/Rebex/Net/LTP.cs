/*
 * Builds a terminal-emulation Shell over an XTP created from an Ssh session, an SshChannel and
 * shell options. RI runs the base class's known-shell detection.
 */
using System.Net.Sockets;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	using Rebex;
	using Rebex.IO;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;

	/// <exclude/>
    internal class LTP : Rebex.TerminalEmulation.Shell
    {
        internal LTP(Ssh ssh, SshChannel channel, ShellChannelOptions options)
            : base(new XTP(ssh, channel, options))
        {
        }

        internal void RI()
        {
            this.DetectKnownShell();
        }
    }
}
