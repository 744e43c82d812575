/*
 * Adapts an SSH channel to the shell-channel interface. Reads, writes, polling, terminal sizing
 * and breaks are forwarded to the wrapped channel, and each transfer is logged through the owning
 * Ssh object. A private closed flag, set by Close or Dispose, is combined with the channel's state
 * and buffered byte count to report connectivity. Keep-alives go to the session captured at
 * construction.
 */
using System.Threading;

using Rebex;
using Rebex.Net;


using Rebex.TerminalEmulation;
namespace Rebex.Net
{
    internal class SshShellChannel : ShellChannel
    {
                public const  string DefaultTerminalType = "vt100" ;
                public const  int DefaultColumns = 80 ;
                public const  int DefaultRows = 25 ;
        Ssh ssh;
        SshSession session;
        SshChannel channel;
        /// <summary>
        /// Set by Close or Dispose and read only by the connectivity checks; Send and Receive do
        /// not consult it.
        /// </summary>
        bool closed;
        private readonly ShellChannelOptions options;
        /// <summary>
        /// Null when the three-argument constructor is used; SendBreak then falls back to
        /// default(BreakSequence).
        /// </summary>
        private readonly TerminalOptions terminalOptions;
        internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions flags)
            : this(ssh, channel, flags, null)
        {
        }
        internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions flags, TerminalOptions options)
        {
            this.ssh = ssh;
            // Captured once here, so KeepAlive always targets this session rather than whatever
            // ssh.Session holds later.
            this.session = ssh.Session;
            this.channel = channel;
            this.options = flags;
            this.terminalOptions = options;
        }
        public override ShellChannelOptions Options
        {
            get
            {
                return this.options;
            }
        }
        public override int Available
        {
            get
            {
                return this.channel.Available;
            }
        }
        public override bool Connected
        {
            get
            {
                // Buffered bytes keep the channel reported as connected even after Close, so
                // callers can still drain remaining output.
                if (this.channel.Available > 0)
                {
                    return true;
                }
                if (this.channel.State == SshChannelState.Open)
                {
                    return !this.closed;
                }
                return false;
            }
        }
        public override int ExitCode
        {
            get
            {
                SshChannelExitStatus exitStatus = this.channel.ExitStatus;
                // A missing exit status reads as 0, which cannot be told apart from a real exit
                // code of 0.
                if (exitStatus == null)
                {
                    return 0;
                }
                return (int)exitStatus.ExitCode;
            }
        }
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
            // Locks the same object as Poll, so these two reads cannot interleave with a Poll from
            // this class.
            lock (this.channel)
            {
                if (this.channel.Available > 0)
                {
                    return ShellChannelState.Connected;
                }
                // Same rule as Connected: an open channel counts only if this wrapper has not been
                // closed.
                if (this.channel.State == SshChannelState.Open && !this.closed)
                {
                    return ShellChannelState.Connected;
                }
                return ShellChannelState.NotConnected;
            }
        }
        public override PollResult Poll(int microSeconds)
        {
            lock (this.channel)
            {
                // False means nothing became readable within microSeconds.
                if (!this.channel.Poll(microSeconds, SocketSelectMode.SelectRead))
                {
                    return PollResult.NoData;
                }
                if (this.channel.Available > 0)
                {
                    return PollResult.DataAvailable;
                }
                // The channel signalled readable but has no bytes buffered: it has ended.
                return PollResult.Closed;
            }
        }
        public override int Send(byte[] buffer, int offset, int count)
        {
            int sent = this.channel.Send(buffer, offset, count);
            // Info records only the count; Debug records the bytes from offset up to offset +
            // sent.
            this.ssh.Log(LogLevel.Info, "Info", "Sent {0} bytes of data.", new object[] { sent });
            this.ssh.Log(LogLevel.Debug, "Info", "Sent data: ", buffer, offset, sent);
            return sent;
        }
        public override int Receive(byte[] buffer, int offset, int count)
        {
            int received = this.channel.Receive(buffer, offset, count);
            this.ssh.Log(LogLevel.Info, "Info", "Received {0} bytes of data.", new object[] { received });
            this.ssh.Log(LogLevel.Debug, "Info", "Received data: ", buffer, offset, received);
            return received;
        }
        internal override void Log(LogLevel level, string format, params object[] args)
        {
            this.ssh.Log(level, "Info", format, args);
        }
        public override void SetTerminalSize(int width, int height)
        {
            this.channel.SetTerminalSize(width, height);
            this.ssh.Log(LogLevel.Info, "Info", "Set terminal size to {0}x{1}.", new object[] { width, height });
        }
        /// <summary>
        /// ASCII control codes: Ctrl+C is 3, Ctrl+X is 24, Ctrl+Z is 26.
        /// </summary>
        private static readonly byte[] ControlCBytes = new byte[] { 3 };
        private static readonly byte[] ControlXBytes = new byte[] { 24 };
        private static readonly byte[] ControlZBytes = new byte[] { 26 };
        public override void SendBreak(int breakLength)
        {
            // With no terminal options, the default enum value goes through the same switch below.
            BreakSequence sequence = this.terminalOptions != null ? this.terminalOptions.BreakSequence : default(BreakSequence);
            switch (sequence)
            {
                case BreakSequence.ControlC:
                    // Control-character breaks go through this.Send, so they are logged like
                    // ordinary data, and breakLength is ignored.
                    this.Send(ControlCBytes, 0, ControlCBytes.Length);
                    return;
                case BreakSequence.ControlX:
                    this.Send(ControlXBytes, 0, ControlXBytes.Length);
                    return;
                case BreakSequence.ControlZ:
                    this.Send(ControlZBytes, 0, ControlZBytes.Length);
                    return;
            }
            // Any sequence not matched above is handed to the channel's own SendBreak together
            // with breakLength.
            this.channel.SendBreak(breakLength);
        }
        public override void KeepAlive()
        {
            this.session.KeepAlive();
        }
        public override bool TreatExtendedDataAsNormal
        {
            get
            {
                return (this.channel.ExtendedDataMode == SshChannelExtendedDataMode.Normal);
            }
            set
            {
                // True selects Normal, so extended data is merged into the ordinary stream. False
                // selects Ignore. Any mode other than Normal reads back as false.
                if (value)
                {
                    this.channel.ExtendedDataMode = SshChannelExtendedDataMode.Normal;
                    return;
                }
                this.channel.ExtendedDataMode = SshChannelExtendedDataMode.Ignore;
            }
        }
        public override void Close()
        {
            // Close and Dispose share this flag, so only the first call acts. After Close, Dispose
            // returns early and Shutdown is never called; after Dispose, Close never calls
            // channel.Close.
            if (this.closed)
            {
                return;
            }
            if (this.channel != null)
            {
                this.channel.Close();
            }
            // Set even when channel is null, so later calls return early.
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
                // Dispose calls Shutdown rather than Close on the channel.
                this.channel.Shutdown();
            }
            this.closed = true;
        }
    }
}
