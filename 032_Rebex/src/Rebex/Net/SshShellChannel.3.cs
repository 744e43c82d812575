/*
 * Presents an SSH channel as a ShellChannel by passing sends, receives, polling, terminal sizing
 * and breaks through to the wrapped channel. Connection state combines the channel's own state,
 * its buffered byte count and a local closed flag. Close and Dispose each set that flag, so
 * whichever runs first is the only one that reaches the channel. SendBreak picks either a single
 * control byte sent as data or a channel break, based on the terminal options.
 */
using Rebex;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	internal class SshShellChannel : ShellChannel {
		public const string DefaultTerminalType = "vt100";
		public const int DefaultTerminalWidth = 80;
		public const int DefaultTerminalHeight = 25;
		Ssh ssh;
		SshSession session;
		SshChannel channel;
		bool closed;
		readonly ShellChannelOptions options;
		readonly TerminalOptions terminalOptions;

		/// <summary>
		/// These single bytes are the ASCII control codes 3, 24 and 26, which correspond to Ctrl+C,
		/// Ctrl+X and Ctrl+Z.
		/// </summary>
		static readonly byte[] CtrlC = { 3 };
		static readonly byte[] CtrlX = { 24 };
		static readonly byte[] CtrlZ = new byte[] { 26 };

		/// <summary>
		/// Leaving terminalOptions null makes SendBreak always fall through to a channel break.
		/// </summary>
		internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions options)
			: this(ssh, channel, options, null) { }

		internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions options, TerminalOptions terminalOptions) {
			this.ssh = ssh;
			// The session is captured once here, and KeepAlive uses this instance even if
			// ssh.Session changes later.
			session = ssh.Session;
			this.channel = channel;
			this.options = options;
			this.terminalOptions = terminalOptions;
		}

		public override ShellChannelOptions Options {
			get { return options; }
		}

		public override int Available {
			get { return channel.GetAvailable(); }
		}

		public override bool Connected {
			get {
				// Buffered data counts as connected even after the channel closes or Close runs,
				// so a reader can still drain the remaining output.
				if (channel.GetAvailable() > 0)
					return true;
				if (channel.State == SshChannelState.Opened && !closed)
					return true;
				return false;
			}
		}

		public override int ExitCode {
			get {
				SshChannelExitStatus status = channel.ExitStatus;
				// Before any exit status arrives this returns 0, which looks the same as a real
				// zero exit code.
				return status != null ? (int) status.ExitCode : 0;
			}
		}

		public override int TerminalWidth {
			get { return channel.TerminalWidth; }
		}

		public override int TerminalHeight {
			get { return channel.TerminalHeight; }
		}

		public override ShellChannelState GetConnectionState() {
			lock (channel) {
				if (channel.GetAvailable() > 0)
					return ShellChannelState.Connected;
				if (channel.State == SshChannelState.Opened && !closed)
					return ShellChannelState.Connected;
				return ShellChannelState.Disconnected;
			}
		}

		public override PollResult Poll(int microSeconds) {
			lock (channel) {
				if (!channel.Poll(microSeconds, SocketSelectMode.SelectRead))
					return PollResult.Timeout;
				// A readable poll with no bytes available is read as the remote side having
				// closed.
				if (channel.Available > 0)
					return PollResult.DataAvailable;
				return PollResult.Disconnected;
			}
		}

		public override int Send(byte[] buffer, int offset, int count) {
			int res = channel.Send(buffer, offset, count);
			ssh.TK(LogLevel.Info, "Info", "Sent {0} bytes of data.", res);
			ssh.TK(LogLevel.Debug, "Info", "Sent data: ", buffer, offset, res);
			return res;
		}

		public override int Receive(byte[] buffer, int offset, int count) {
			int res = channel.Receive(buffer, offset, count);
			ssh.TK(LogLevel.Info, "Info", "Received {0} bytes of data.", res);
			ssh.TK(LogLevel.Debug, "Info", "Received data: ", buffer, offset, res);
			return res;
		}

		public override void SetTerminalSize(int width, int height) {
			channel.SetTerminalSize(width, height);
			ssh.TK(LogLevel.Info, "Info", "Set terminal size to {0}x{1}.", width, height);
		}

		public override void SendBreak(int breakLength) {
			// With no options, BreakSequence.None reaches the default case, so breakLength goes to
			// the channel's SendBreak.
			BreakSequence breakType = terminalOptions == null ? BreakSequence.None : terminalOptions.BreakSequence;

			switch (breakType) {
			case BreakSequence.Ctrl_C:
				int res = Send(CtrlC, 0, CtrlC.Length);
				break;
			case BreakSequence.Ctrl_X:
				Send(CtrlX, 0, CtrlX.Length);
				break;
			case BreakSequence.Ctrl_Z:
				res = Send(CtrlZ, 0, CtrlZ.Length);
				break;
			default:
				channel.SendBreak(breakLength);
				break;
			}
		}

		public override void KeepAlive() {
			session.KeepAlive();
		}

		public override bool TreatExtendedDataAsNormal {
			get { return channel.ExtendedDataMode == SshChannelExtendedDataMode.Normal; }
			// Setting false selects Ignore, so the getter reads false for any mode other than
			// Normal.
			set { channel.ExtendedDataMode = value ? SshChannelExtendedDataMode.Normal : SshChannelExtendedDataMode.Ignore; }
		}

		public override void Close() {
			if (closed)
				return;
			if (channel != null)
				channel.Close();
			closed = true;
		}

		/// <summary>
		/// Unlike Close, this calls Shutdown on the channel, and the shared closed flag stops the
		/// two from both running.
		/// </summary>
		public override void Dispose() {
			if (closed)
				return;
			if (channel != null)
				channel.Shutdown();
			closed = true;
		}
	}
}
