/*
 * Adapts an SshChannel to the ShellChannel contract: reads, writes, terminal size, breaks and
 * state queries are forwarded to the channel, and Send and Receive also log byte counts and
 * contents through ssh. Connected and GetConnectionState are decided by the closed flag, which
 * Close or Dispose sets once, together with the channel state. Unread data in the channel keeps
 * both of them reporting the channel as live, even after closing. Break handling depends on the
 * optional TerminalOptions given at construction.
 */
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace ioqcn
{
    internal class iitsx : ShellChannel
    {
        public const string trfwc = "vt100";
        public const int hzfei = 80;
        public const int aeapt = 25;

        private Ssh ssh;
        private SshSession session;
        private SshChannel channel;
        private bool closed;
        private readonly ShellChannelOptions options;
        private readonly TerminalOptions terminalOptions;

        /// <summary>
        /// Single-byte payloads that SendBreak writes instead of an SSH break signal; 3, 24 and 26
        /// are the ASCII codes of Ctrl+C, Ctrl+X and Ctrl+Z.
        /// </summary>
        private static readonly byte[] CtrlCBytes = new byte[] { 3 };
        private static readonly byte[] CtrlXBytes = new byte[] { 24 };
        private static readonly byte[] CtrlZBytes = new byte[] { 26 };

        /// <summary>
        /// Without TerminalOptions, SendBreak always falls back to the SSH break signal.
        /// </summary>
        internal iitsx(Ssh ssh, SshChannel channel, ShellChannelOptions flags) : this(ssh, channel, flags, null)
        {
        }

        internal iitsx(Ssh ssh, SshChannel channel, ShellChannelOptions flags, TerminalOptions options)
        {
            this.ssh = ssh;
            // The session is read once here, so KeepAlive always goes to this session object
            // rather than to whatever ssh.Session returns later.
            session = ssh.Session;
            this.channel = channel;
            this.options = flags;
            terminalOptions = options;
        }

        internal override chhfc hhmkl => chhfc.ZWRQU;

        public override ShellChannelOptions Options => options;

        public override int Available => channel.GetAvailable();

        public override bool Connected
        {
            get
            {
                // Unread data counts as connected even after Close, so a caller can still drain
                // the channel; otherwise the channel must be Opened and not closed locally.
                if (channel.GetAvailable() > 0)
                    return true;
                if (channel.State == SshChannelState.Opened && !closed)
                    return true;
                return false;
            }
        }

        public override int ExitCode
        {
            get
            {
                SshChannelExitStatus status = channel.ExitStatus;
                // A null ExitStatus reads as 0; otherwise its ExitCode is cast to int.
                return status == null ? 0 : (int) status.ExitCode;
            }
        }

        public override int TerminalWidth => channel.TerminalWidth;

        public override int TerminalHeight => channel.TerminalHeight;

        public override ShellChannelState GetConnectionState()
        {
            // Locked on the channel object, which Poll also locks, so these checks never
            // interleave with a poll.
            lock (channel)
            {
                if (channel.GetAvailable() > 0)
                    return ShellChannelState.DataAvailable;
                if (channel.State == SshChannelState.Opened && !closed)
                    return ShellChannelState.DataAvailable;
                return ShellChannelState.NoData;
            }
        }

        public override PollResult Poll(int microSeconds)
        {
            lock (channel)
            {
                // No readiness within the timeout gives Timeout; readiness with zero available
                // bytes is read as the connection closing.
                if (!channel.Poll(microSeconds, SocketSelectMode.SelectRead))
                    return PollResult.Timeout;
                if (channel.Available > 0)
                    return PollResult.DataAvailable;
                return PollResult.ConnectionClosing;
            }
        }

        public override int Send(byte[] buffer, int offset, int count)
        {
            // The count returned by channel.Send, not the requested count, is used for both the
            // debug message and the verbose dump of buffer from offset.
            var num = channel.Send(buffer, offset, count);
            ssh.pcamg(LogLevel.Debug, "Info", "Sent {0} bytes of data.", new object[] { num });
            ssh.oayct(LogLevel.Verbose, "Info", "Sent data: ", buffer, offset, num);
            return num;
        }

        public override int Receive(byte[] buffer, int offset, int count)
        {
            // As in Send, only the num bytes actually received are logged and dumped.
            var num = channel.Receive(buffer, offset, count);
            ssh.pcamg(LogLevel.Debug, "Info", "Received {0} bytes of data.", new object[] { num });
            ssh.oayct(LogLevel.Verbose, "Info", "Received data: ", buffer, offset, num);
            return num;
        }

        /// <summary>
        /// Routes shell-side log messages through ssh under the "Info" category.
        /// </summary>
        internal override void iukjx(LogLevel level, string format, params object[] args)
        {
            ssh.pcamg(level, "Info", format, args);
        }

        public override void SetTerminalSize(int width, int height)
        {
            channel.SetTerminalSize(width, height);
            ssh.pcamg(LogLevel.Debug, "Info", "Set terminal size to {0}x{1}.", new object[] { width, height });
        }

        public override void SendBreak(int breakLength)
        {
            // A TerminalOptions given at construction overrides the SSH break default. Example:
            // with BreakSequence.CtrlC the single byte 3 goes through Send, so it is logged, and
            // breakLength is ignored; any other value calls channel.SendBreak(breakLength).
            BreakSequence seq = BreakSequence.SshBreakSignal;
            if (terminalOptions != null)
                seq = terminalOptions.BreakSequence;
            switch (seq)
            {
                case BreakSequence.CtrlC:
                    Send(CtrlCBytes, 0, CtrlCBytes.Length);
                    break;
                case BreakSequence.CtrlX:
                    Send(CtrlXBytes, 0, CtrlXBytes.Length);
                    break;
                case BreakSequence.CtrlZ:
                    Send(CtrlZBytes, 0, CtrlZBytes.Length);
                    break;
                default:
                    channel.SendBreak(breakLength);
                    break;
            }
        }

        public override void KeepAlive()
        {
            session.KeepAlive();
        }

        public override bool TreatExtendedDataAsNormal
        {
            // Reads true only in Merge mode; setting false always chooses Ignore.
            get => channel.ExtendedDataMode == SshChannelExtendedDataMode.Merge;
            set
            {
                if (value)
                    channel.ExtendedDataMode = SshChannelExtendedDataMode.Merge;
                else
                    channel.ExtendedDataMode = SshChannelExtendedDataMode.Ignore;
            }
        }

        public override void Close()
        {
            // A second Close, or a Dispose after Close, does nothing.
            if (closed)
                return;
            if (channel != null)
                channel.Close();
            closed = true;
        }

        /// <summary>
        /// Shares the closed flag with Close, so only the first of the two acts on the channel;
        /// this one shuts the channel down instead of closing it.
        /// </summary>
        public override void Dispose()
        {
            if (closed)
                return;
            if (channel != null)
                channel.Shutdown();
            closed = true;
        }
    }
}
