/*
 * Adapts an SSH channel to the ShellChannel API, passing reads, writes, terminal size and break
 * requests to the wrapped SshChannel, with Receive and Send logging through the owning Ssh object.
 * Connection state and polling hold the channel's monitor while they read the buffered count and
 * the channel state. A closed flag, set by either Close or Dispose, makes any later call to either
 * of them return at once. Close closes the channel, while Dispose shuts it down.
 */
using System.Threading;

using Rebex;
using Rebex.TerminalEmulation;
using Rebex.Net;

namespace Rebex.Net
{
    internal class SshShellChannel : ShellChannel
    {

        /// <summary>
        /// Passes null terminal options, so SendBreak on a channel built this way always takes the
        /// channel's own break branch.
        /// </summary>
        internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions sco) : this(ssh, channel, sco, null)
        {
        }

        internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions sco, TerminalOptions to)
        {
            this.ssh = ssh;
            // The session is taken from ssh once, here, and is used only by KeepAlive.
            this.session = ssh.Session;
            this.channel = channel;
            this.sco = sco;
            this.to = to;
        }

        private readonly TerminalOptions to;

        /// <summary>
        /// Each break sequence is one byte sent as ordinary data: ASCII 3 for Ctrl+C, 24 for Ctrl+X
        /// and 26 for Ctrl+Z.
        /// </summary>
        private readonly static byte[] ctrlC = new byte[] { 3 };

        private readonly static byte[] ctrlX = new byte[] { 24 };

        private readonly static byte[] ctrlZ = new byte[] { 26 };

        internal override TVW MY
        {
            get
            {
                return TVW.WithInteractiveInput;
            }
        }

        public override int Available
        {
            get
            {
                return this.channel.GetAvailable();
            }
        }

        public override bool Connected
        {
            get
            {
                // Buffered data counts as connected even after the channel has closed, so a reader
                // can drain the remaining output before this turns false.
                if (this.channel.GetAvailable() > 0)
                {
                    return true;
                }
                return this.channel.State == SshChannelState.Opened && !this.closed;
            }
        }


        public override ShellChannelOptions Options
        {
            get
            {
                return this.sco;
            }
        }

        private readonly ShellChannelOptions sco;

        public override int ExitCode
        {
            get
            {
                SshChannelExitStatus exitStatus = this.channel.ExitStatus;
                // With no exit status received yet, this returns 0, so the caller cannot tell a
                // clean exit from a missing status.
                if (exitStatus == null)
                {
                    return 0;
                }
                return exitStatus.ExitCode;
            }
        }

        public const string TERM = "vt100";

        public const int DefaultWidth = 80;

        public const int DefaultHeight = 25;

        public override int TerminalWidth
        {
            get
            {
                return this.channel.TerminalWidth;
            }
        }

        public override int TerminalHeight
        {
            get
            {
                return this.channel.TerminalHeight;
            }
        }

        public override ShellChannelState GetConnectionState()
        {
            ShellChannelState state;
            // Uses the same two tests as Connected, but holds the channel's monitor while both
            // values are read.
            Monitor.Enter(this.channel);
            try
            {
                if (this.channel.GetAvailable() > 0)
                {
                    state = ShellChannelState.Opened;
                }
                else if (this.channel.State == SshChannelState.Opened && !this.closed)
                {
                    state = ShellChannelState.Opened;
                }
                else
                {
                    state = ShellChannelState.Closed;
                }
            }
            finally
            {
                Monitor.Exit(this.channel);
            }
            return state;
        }

        public override PollResult Poll(int microSeconds)
        {
            PollResult error;
            Monitor.Enter(this.channel);
            try
            {
                // A poll that times out is reported as NoData; a readable channel with nothing
                // buffered has been closed and is reported as Error.
                if (!this.channel.Poll(microSeconds, SocketSelectMode.SelectRead))
                {
                    error = PollResult.NoData;
                }
                else
                {
                    error = (this.channel.Available <= 0 ? PollResult.Error : PollResult.DataAvailable);
                }
            }
            finally
            {
                Monitor.Exit(this.channel);
            }
            return error;
        }

        public override int Receive(byte[] buffer, int offset, int count)
        {
            int num = this.channel.Receive(buffer, offset, count);
            // Both log calls use num, the count actually received, not the requested count, so the
            // Verbose dump covers only the bytes that were filled.
            this.ssh.SS(LogLevel.Debug, "Info", "Received {0} bytes of data.", new object[] { num });
            this.ssh.SS(LogLevel.Verbose, "Info", "Received data: ", buffer, offset, num);
            return num;
        }

        public override int Send(byte[] buffer, int offset, int count)
        {
            // The count returned by the channel is what gets logged and returned, whatever count
            // was asked for.
            int num = this.channel.Send(buffer, offset, count);
            this.ssh.SS(LogLevel.Debug, "Info", "Sent {0} bytes of data.", new object[] { num });
            this.ssh.SS(LogLevel.Verbose, "Info", "Sent data: ", buffer, offset, num);
            return num;
        }

        public override void SetTerminalSize(int width, int height)
        {
            // The width and height go only to the channel; TerminalWidth and TerminalHeight read
            // them back from it.
            this.channel.SetTerminalSize(width, height);
            this.ssh.SS(LogLevel.Debug, "Info", "Set terminal size to {0}x{1}.", new object[] { width, height });
        }

        public override void KeepAlive()
        {
            // Keep-alive goes through the session, not this channel.
            this.session.KeepAlive();
        }

        public override bool TreatExtendedDataAsNormal
        {
            get
            {
                // Reads true only for Normal; Ignore or any other mode reads false.
                return this.channel.ExtendedDataMode == SshChannelExtendedDataMode.Normal;
            }
            set
            {
                // True maps to Normal and false to Ignore, so setting false and reading back gives
                // false.
                if (value)
                {
                    this.channel.ExtendedDataMode = SshChannelExtendedDataMode.Normal;
                    return;
                }
                this.channel.ExtendedDataMode = SshChannelExtendedDataMode.Ignore;
            }
        }

        public override void SendBreak(int breakLength)
        {
            // Without terminal options the sequence is None, which takes the default branch and
            // passes breakLength to the channel; the control-byte branches ignore breakLength.
            BreakSequence breakSequence = BreakSequence.None;
            if (this.to != null)
            {
                breakSequence = this.to.BreakSequence;
            }
            else
            {
                breakSequence = BreakSequence.None;
            }
            switch (breakSequence)
            {
                case BreakSequence.CtrlC:
                    // Sends through this.Send so the byte is logged like other output; the
                    // returned count is not checked.
                    int num = this.Send(SshShellChannel.ctrlC, 0, SshShellChannel.ctrlC.Length);
                    return;
                case BreakSequence.CtrlX:
                    int num1 = this.Send(SshShellChannel.ctrlX, 0, SshShellChannel.ctrlX.Length);
                    return;
                case BreakSequence.CtrlZ:
                    int num2 = this.Send(SshShellChannel.ctrlZ, 0, SshShellChannel.ctrlZ.Length);
                    return;
                default:
                    this.channel.SendBreak(breakLength);
                    return;
            }
        }

        private Ssh ssh;

        private SshSession session;

        private SshChannel channel;

        /// <summary>
        /// Shared by Close, Dispose, Connected and GetConnectionState; once set, both state checks
        /// report closed unless data is still buffered.
        /// </summary>
        private bool closed;

        public override void Close()
        {
            // After either Close or Dispose has run, this returns early, so the channel is never
            // closed or shut down a second time.
            if (this.closed)
            {
                return;
            }
            if (this.channel != null)
            {
                this.channel.Close();
            }
            this.closed = true;
        }

        public override void Dispose()
        {
            if (this.closed)
            {
                return;
            }
            if (this.channel != null)
            {
                // Dispose shuts the channel down rather than closing it; if Close ran first, this
                // step is skipped.
                this.channel.Shutdown();
            }
            this.closed = true;
        }
    }
}
