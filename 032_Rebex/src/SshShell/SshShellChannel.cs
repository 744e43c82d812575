using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace SshShell
{
    /// <summary>
    /// SshShellChannel class represents a remote shell channel. In fact it's a wrapper around SshChannel.
    /// </summary>
    internal class SshShellChannel : Rebex.TerminalEmulation.ShellChannel
    {
        public const string DefaultTerminalType = "vt100";
        public const int DefaultTerminalWidth = 80;
        public const int DefaultTerminalHeight = 25;

        private Ssh m_ssh;
        private SshChannel m_channel;
        private bool m_closed;

        private readonly ShellChannelOptions m_shellChannelOptions;
        private readonly TerminalOptions m_terminalOptions;

        /// <summary>
        /// Creates a new instance of the SshShellChannel class.
        /// </summary>
        /// <param name="ssh">Associated instance of the Ssh class.</param>
        /// <param name="channel">Associated instance of the SshChannel class to by wrapped.</param>
        /// <param name="options">Shell channel opening options.</param>
        internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions options)
            : this(ssh, channel, options, null)
        {
        }

        /// <summary>
        /// Creates a new instance of the SshShellChannel class.
        /// </summary>
        /// <param name="ssh">Associated instance of the Ssh class.</param>
        /// <param name="channel">Associated instance of the SshChannel class to by wrapped.</param>
        /// <param name="options">Shell channel opening options.</param>
        /// <param name="terminalOptions">Specifies terminal emulator options.</param>
        internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions options, TerminalOptions terminalOptions)
        {
            this.m_ssh = ssh;
            this.m_channel = channel;
            this.m_shellChannelOptions = options;
            this.m_terminalOptions = terminalOptions;
        }

        /// <summary>
        /// Gets options passed to the OpenShell method that was used to create this instance.
        /// </summary>
        public override ShellChannelOptions Options
        {
            get { return this.m_shellChannelOptions; }
        }

        /// <summary>
        /// Gets the number of bytes received from the remote host that are available to read. Can return 0.
        /// </summary>
        public override int Available
        {
            get { return this.m_channel.GetAvailable(); }
        }

        /// <summary>
        /// Gets a value indicating whether the channel is connected or has data available.
        /// </summary>
        public override bool Connected
        {
            get
            {
                // Buffered data counts as connected even after the channel or this wrapper is
                // closed, so callers can drain the remaining output before treating the session as
                // over.
                if (this.m_channel.GetAvailable() > 0)
                    return true;

                // Closing through this wrapper reports disconnected right away, even if the
                // underlying channel has not yet changed its state.
                return this.m_channel.State == SshChannelState.Connected && !this.m_closed;
            }
        }

        /// <summary>
        /// Gets exit code.
        /// </summary>
        public override int ExitCode
        {
            get
            {
                SshChannelExitStatus exitStatus = this.m_channel.ExitStatus;
                // A missing exit status is reported as 0, so a shell that closed without sending a
                // status cannot be told apart from a successful exit.
                return (exitStatus == null) ? 0 : (int)exitStatus.ExitCode;
            }
        }

        /// <summary>
        /// Gets the remote terminal window width.
        /// </summary>
        public override int TerminalWidth
        {
            get { return this.m_channel.TerminalWidth; }
        }

        /// <summary>
        /// Gets the remote terminal window height.
        /// </summary>
        public override int TerminalHeight
        {
            get { return this.m_channel.TerminalHeight; }
        }


        /// <summary>
        /// Gets actual connection state.
        /// </summary>
        public override ShellChannelState GetConnectionState()
        {
            // The lock on the wrapped channel keeps the availability and state checks consistent
            // with Poll, which takes the same lock.
            lock (this.m_channel)
            {
                // connection is available even when channel is closed, if any data is received
                if (this.m_channel.GetAvailable() > 0)
                    return ShellChannelState.Connected;

                if (this.m_channel.State == SshChannelState.Connected && !this.m_closed)
                    return ShellChannelState.Connected;

                return ShellChannelState.Closed;
            }
        }

        public override PollResult Poll(int microSeconds)
        {
            lock (this.m_channel)
            {
                // Only readability is polled. A read-ready channel with no buffered bytes means
                // the remote side closed, not that data arrived.
                if (!this.m_channel.Poll(microSeconds, SocketSelectMode.SelectRead))
                    return PollResult.PollTimeout;

                return (this.m_channel.Available > 0) ? PollResult.DataAvailable : PollResult.ConnectionClosed;
            }
        }

        public override int Send(byte[] buffer, int offset, int count)
        {
            // The count actually sent is logged and returned, not the requested count, so both
            // logs cover only the bytes that went out.
            int sent = this.m_channel.Send(buffer, offset, count);

            this.m_ssh.Log(LogLevel.Debug, "Info", "Sent {0} bytes of data.", sent);
            this.m_ssh.Log(LogLevel.Verbose, "Info", "Sent data: ", buffer, offset, sent);

            return sent;
        }

        public override int Receive(byte[] buffer, int offset, int count)
        {
            int received = this.m_channel.Receive(buffer, offset, count);

            this.m_ssh.Log(LogLevel.Debug, "Info", "Received {0} bytes of data.", received);
            this.m_ssh.Log(LogLevel.Verbose, "Info", "Received data: ", buffer, offset, received);

            return received;
        }

        public override void SetTerminalSize(int width, int height)
        {
            this.m_channel.SetTerminalSize(width, height);
            this.m_ssh.Log(LogLevel.Debug, "Info", "Set terminal size to {0}x{1}.", width, height);
        }

        public override void SendBreak(int breakLength)
        {
            // Without terminal options the enum default is used and falls through to the default
            // branch unless that value is one of the control-character cases.
            BreakSequence sequence = (m_terminalOptions == null) ? default(BreakSequence) : m_terminalOptions.BreakSequence;

            switch (sequence)
            {
                // Any sequence other than the three control characters becomes a protocol break
                // request, and breakLength is used only here.
                default:      // pass the request to the server
                    this.m_channel.SendBreak(breakLength);
                    break;
                case BreakSequence.CtrlC:
                    // Sending through this wrapper rather than the channel keeps the control
                    // character in the debug and verbose logs.
                    this.Send(s_ctrlC, 0, s_ctrlC.Length);
                    break;
                case BreakSequence.CtrlX:
                    this.Send(s_ctrlX, 0, s_ctrlX.Length);
                    break;
                case BreakSequence.CtrlZ:
                    this.Send(s_ctrlZ, 0, s_ctrlZ.Length);
                    break;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether to handle all extended data as a normal data.
        /// </summary>
        /// <remarks>
        /// <p>
        /// In the standard SSH protocol a shell channel may contain two data streams.
        /// Beside the regular (normal data stream), the channel may contain extended data stream.
        /// This allows separation of regular data and stderr, for example.
        /// </p>
        /// </remarks>
        public override bool TreatExtendedDataAsNormal
        {
            get
            {
                return this.m_channel.ExtendedDataMode == SshChannelExtendedDataMode.Normal;
            }
            set
            {
                // Turning this off discards extended data such as stderr instead of keeping it as
                // a separate stream.
                if (value)
                    this.m_channel.ExtendedDataMode = SshChannelExtendedDataMode.Normal;
                else
                    this.m_channel.ExtendedDataMode = SshChannelExtendedDataMode.Ignore;
            }
        }

        public override void Close()
        {
            // Repeated calls are no-ops, so the underlying channel is closed at most once.
            if (this.m_closed)
                return;

            // The flag is set only after the channel closes, so if Close throws, the wrapper still
            // reports its previous state and a later call tries again.
            if (this.m_channel != null)
                this.m_channel.Close();

            this.m_closed = true;
        }

        // ctrl+C, ctrl+X and ctrl+Z
        private static readonly byte[] s_ctrlC = new byte[] { 0x03 };
        private static readonly byte[] s_ctrlX = new byte[] { 0x18 };
        private static readonly byte[] s_ctrlZ = new byte[] { 0x1a };
    }
}
