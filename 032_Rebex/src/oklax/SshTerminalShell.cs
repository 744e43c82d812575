/*
 * Terminal shell over an SSH channel that wraps ssh, channel and flags in a zldzs and exposes
 * known-shell detection.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

#nullable disable
namespace oklax
{
  internal class SshTerminalShell : Shell
  {
    internal SshTerminalShell(Ssh ssh, SshChannel channel, ShellChannelOptions flags)
      : base(new zldzs(ssh, channel, flags))
    {
    }

    internal void DetectShell() => this.DetectKnownShell();
  }
}
