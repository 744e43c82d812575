/*
 * Wraps a channel of an Ssh client in a Shell through an SshShellChannel, and exposes the base
 * class's known-shell detection internally.
 */
using System.Windows.Forms;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex {
    /// <summary>
    /// SSH shell.
    /// </summary>
    class SshChannelShell : Shell {

        internal SshChannelShell(Ssh ssh, SshChannel channel, ShellChannelOptions flags)
            : base(new SshShellChannel(ssh, channel, flags)) {
        }


        internal void DetectShell() {
            base.DetectKnownShell();
        }
    }
}
