/*
 * Adapts an SSH channel to the terminal Shell base through erzho, and lets callers trigger
 * known-shell detection.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace pndmn
{
    internal class SshShellSession : Shell
    {
        internal SshShellSession(Ssh ssh, SshChannel channel, ShellChannelOptions options)
            : base(new erzho(ssh, channel, options))
        {
        }

        internal void DetectShell()
        {
            this.DetectKnownShell();
        }
    }
}
