/*
 * Builds a Shell over an SSH channel by wrapping it in iitsx; xetnz runs DetectKnownShell.
 */
using Rebex.TerminalEmulation;
using Rebex.Net;

namespace ioqcn
{
    internal class bjqns : Shell
    {
        internal bjqns(Ssh ssh, SshChannel channel, ShellChannelOptions flags) : base(new iitsx(ssh, channel, flags))
        {
        }

        internal void xetnz()
        {
            DetectKnownShell();
        }
    }
}
