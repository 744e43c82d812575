using Rebex.Net;
using Rebex.TerminalEmulation;

namespace isowr
{
    /// <summary>
    /// Represents a shell that invokes the interactive command interpreter (shell), remote console or shell command.
    /// </summary>
    internal class SshRemoteShell : Shell
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SshRemoteShell"/> class.
        /// </summary>
        /// <param name="ssh">Ssh</param>
        /// <param name="channel">SshChannel</param>
        /// <param name="options">ShellChannelOptions</param>
        internal SshRemoteShell(Ssh ssh, SshChannel channel, ShellChannelOptions options)
            : base(new otrfj(ssh, channel, options))
        {
        }

        /// <summary>
        /// Exposes the protected detection to other internal callers without making it part of the
        /// public surface.
        /// </summary>
        internal void DetectShell()
        {
            // Asks the base Shell to recognize the remote shell type, so it should run after the
            // channel is open.
            DetectKnownShell();
        }

    }
}
