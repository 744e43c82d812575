/*
 * Shell subclass that builds its nsbfg channel from an SSH connection, channel and options, and
 * exposes DetectKnownShell through vkybg.
 */
namespace idwzl
{
    internal class cjuoa : Rebex.TerminalEmulation.Shell
    {
        internal cjuoa(Rebex.Net.Ssh ssh, Rebex.Net.SshChannel channel, Rebex.TerminalEmulation.ShellChannelOptions options)
            : base(new nsbfg(ssh, channel, options))
        {
        }

        internal void vkybg()
        {
            DetectKnownShell();
        }
    }
}
