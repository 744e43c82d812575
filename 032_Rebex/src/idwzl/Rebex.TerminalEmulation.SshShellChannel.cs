/*
 * Adapts an SSH channel to the terminal-emulation ShellChannel contract. Available bytes, state,
 * terminal size and exit code are read straight from the channel. Send and Receive pass through,
 * logging the byte count at Debug and the bytes themselves at Verbose. A break goes out either as
 * one control byte chosen by the terminal options or as a channel-level break. The closed flag is
 * set by Close or Dispose; once it is set and no buffered data remains, the channel reads as
 * disconnected. Whichever of Close or Dispose runs first does its work, and later calls to either
 * return at once.
 */
namespace idwzl
{
    class nsbfg : Rebex.TerminalEmulation.ShellChannel
    {
        /// <summary>
        /// Single-byte payloads that SendBreak sends in place of a channel-level break when the
        /// terminal options' BreakSequence selects one.
        /// </summary>
        static readonly byte[] ctrlC = new byte[] { 3 };
        static readonly byte[] ctrlX = new byte[] { 24 };
        static readonly byte[] ctrlZ = new byte[] { 26 };

        readonly Rebex.TerminalEmulation.ShellChannelOptions options;
        /// <summary>
        /// Null when the three-argument constructor is used; SendBreak then falls back to a
        /// channel-level break.
        /// </summary>
        readonly Rebex.TerminalEmulation.TerminalOptions terminalOptions;

        public const string miwty = "vt100";
        public const int ebrch = 80;
        public const int pjgsr = 25;

        Rebex.Net.Ssh ssh;
        Rebex.Net.SshSession session;
        Rebex.Net.SshChannel channel;
        /// <summary>
        /// Set by Close or Dispose and never cleared, so from then on the channel reports
        /// disconnected unless data is still buffered.
        /// </summary>
        bool closed;

        internal nsbfg(Rebex.Net.Ssh ssh, Rebex.Net.SshChannel channel, Rebex.TerminalEmulation.ShellChannelOptions options)
            : this(ssh, channel, options, null)
        {
        }

        internal nsbfg(Rebex.Net.Ssh ssh, Rebex.Net.SshChannel channel, Rebex.TerminalEmulation.ShellChannelOptions options, Rebex.TerminalEmulation.TerminalOptions terminalOptions)
        {
            this.ssh = ssh;
            // The session is captured once here; KeepAlive uses this copy rather than reading
            // ssh.Session again.
            this.session = ssh.Session;
            this.channel = channel;
            this.options = options;
            this.terminalOptions = terminalOptions;
        }

        internal override brfyk gkmuo
        {
            get
            {
                return brfyk.RemoteShell;
            }
        }

        public override Rebex.TerminalEmulation.ShellChannelOptions Options
        {
            get { return options; }
        }

        public override int Available
        {
            get { return channel.GetAvailable(); }
        }

        public override bool Connected
        {
            get
            {
                // Buffered data counts as connected even after close, so callers can still drain
                // what arrived before the channel ended.
                if (channel.GetAvailable() > 0)
                {
                    return true;
                }

                return channel.State == Rebex.Net.SshChannelState.Open &&
                    !closed;
            }
        }

        public override int ExitCode
        {
            get
            {
                // ExitStatus is null until the remote side reports one, and 0 is returned
                // meanwhile, so a missing status looks the same as a real zero exit.
                var e = channel.ExitStatus;
                if (e == null)
                {
                    return 0;
                }
                return (int)e.ExitCode;
            }
        }

        public override int TerminalWidth
        {
            get
            {
                return channel.TerminalWidth;
            }
        }

        public override int TerminalHeight
        {
            get
            {
                return channel.TerminalHeight;
            }
        }

        public override Rebex.TerminalEmulation.ShellChannelState GetConnectionState()
        {
            // Locks on the channel object, the same lock Poll takes, so the availability and state
            // reads are not interleaved with a poll.
            lock (channel)
            {
                if (channel.GetAvailable() > 0)
                {
                    return Rebex.TerminalEmulation.ShellChannelState.ReceiveReady;
                }
                else if (channel.State == Rebex.Net.SshChannelState.Open && !closed)
                {
                    return Rebex.TerminalEmulation.ShellChannelState.ReceiveReady;
                }
                else
                {
                    return Rebex.TerminalEmulation.ShellChannelState.NotReadyToReceive;
                }
            }
        }

        public override Rebex.TerminalEmulation.PollResult Poll(int microSeconds)
        {
            lock (channel)
            {
                // If the channel becomes readable but has nothing available, the readability comes
                // from closure and is reported as ConnectionClosed; if no readability arrives
                // within the given microseconds, the result is Timeout.
                if (!channel.Poll(microSeconds, Rebex.Net.SocketSelectMode.SelectRead))
                {
                    return Rebex.TerminalEmulation.PollResult.Timeout;
                }
                else if (channel.Available > 0)
                {
                    return Rebex.TerminalEmulation.PollResult.Data;
                }
                else
                {
                    return Rebex.TerminalEmulation.PollResult.ConnectionClosed;
                }
            }
        }

        public override int Send(byte[] buffer, int offset, int count)
        {
            // The channel may accept fewer than count bytes; callers must advance by the returned
            // value, and only those bytes are logged.
            var c = channel.Send(buffer, offset, count);
            ssh.uxehy(Rebex.LogLevel.Debug, "Info", "Sent {0} bytes of data.", c);
            ssh.sccec(Rebex.LogLevel.Verbose, "Info", "Sent data: ", buffer, offset, c);
            return c;
        }

        public override int Receive(byte[] buffer, int offset, int count)
        {
            // Logging dumps only the c bytes actually received, starting at offset.
            var c = channel.Receive(buffer, offset, count);
            ssh.uxehy(Rebex.LogLevel.Debug, "Info", "Received {0} bytes of data.", c);
            ssh.sccec(Rebex.LogLevel.Verbose, "Info", "Received data: ", buffer, offset, c);
            return c;
        }

        internal override void kciqf(Rebex.LogLevel level, string message, params object[] args)
        {
            ssh.uxehy(level, "Info", message, args);
        }

        public override void SetTerminalSize(int width, int height)
        {
            // Resizing does nothing unless ChangeTerminalSize is set in Options, so a call does
            // not by itself mean the size changed.
            if ((this.Options & Rebex.TerminalEmulation.ShellChannelOptions.ChangeTerminalSize) != 0)
            {
                channel.SetTerminalSize(width, height);
                ssh.uxehy(Rebex.LogLevel.Debug, "Info", "Set terminal size to {0}x{1}.", width, height);
            }
        }

        public override void SendBreak(int breakLength)
        {
            var terminalOptions = this.terminalOptions;
            var bs = terminalOptions == null ? Rebex.TerminalEmulation.BreakSequence.Null : terminalOptions.BreakSequence;

            switch (bs)
            {
                case Rebex.TerminalEmulation.BreakSequence.CtrlC:
                    Send(ctrlC, 0, ctrlC.Length);
                    break;
                case Rebex.TerminalEmulation.BreakSequence.CtrlX:
                    Send(ctrlX, 0, ctrlX.Length);
                    break;
                case Rebex.TerminalEmulation.BreakSequence.CtrlZ:
                    Send(ctrlZ, 0, ctrlZ.Length);
                    break;
                // A Null sequence, which is also what missing terminal options give, and any other
                // unlisted sequence send a channel-level break of breakLength.
                default:
                    channel.SendBreak(breakLength);
                    break;
            }
        }

        public override void KeepAlive()
        {
            // Keeps the whole SSH session alive, not only this channel.
            session.KeepAlive();
        }

        /// <summary>
        /// The value is true only when the mode is exactly Mixed; any other flags read as false.
        /// </summary>
        public override bool TreatExtendedDataAsNormal
        {
            get
            {
                return channel.ExtendedDataMode == Rebex.Net.SshChannelExtendedDataMode.Mixed;
            }
            set
            {
                // Writing true selects Mixed; writing false selects Ignore rather than restoring
                // whatever mode was set before.
                if (value)
                {
                    channel.ExtendedDataMode = Rebex.Net.SshChannelExtendedDataMode.Mixed;
                }
                else
                {
                    channel.ExtendedDataMode = Rebex.Net.SshChannelExtendedDataMode.Ignore;
                }
            }
        }

        public override void Close()
        {
            // Close and Dispose share one flag, so after Close a later Dispose returns without
            // shutting the channel down.
            if (closed) { return; }

            if (channel != null)
            {
                channel.Close();
            }
            closed = true;
        }

        public override void Dispose()
        {
            if (closed) { return; }

            if (channel != null)
            {
                // Dispose uses Shutdown where Close uses channel.Close, so which one takes effect
                // depends on the first call made.
                channel.Shutdown();
            }

            closed = true;
        }
    }
}
