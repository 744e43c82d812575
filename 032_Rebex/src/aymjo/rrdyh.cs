/*
 * Adapts an SSH channel to the ShellChannel interface that vlfma hands to Shell. Reads and writes
 * pass straight to the channel, with the byte count logged at Debug level and the data at Verbose.
 * Connected, GetConnectionState and Poll each combine the channel's pending data, its state and
 * the local closed flag. SendBreak either asks the channel for a break or writes a single control
 * byte, depending on the terminal options. Between them, Close and Dispose end the channel only
 * once.
 */
namespace aymjo {
	using System.Net.Sockets;
	using System.Net.Security;
	using System.Threading;
	using Rebex;
	using Rebex.IO;

	using Rebex.Net;
	using Rebex.TerminalEmulation;

	internal class rrdyh : ShellChannel {
		public const string wdzph = "vt100";
		public const int zmosj = 80;
		public const int iblbd = 25;
		private Ssh ssh;
		private SshSession session;
		private SshChannel channel;
		/// <summary>
		/// Set by either Close or Dispose, so that whichever runs second does nothing.
		/// </summary>
		private bool closed;
		private readonly ShellChannelOptions options;
		private readonly TerminalOptions terminalOptions;
		/// <summary>
		/// One-byte payloads that SendBreak writes for the Etx, Can and Sub break sequences.
		/// </summary>
		private static readonly byte[] etxSequence = new byte[] { 0x03 };
		private static readonly byte[] canSequence = new byte[] { 0x18 };
		private static readonly byte[] subSequence = new byte[] { 0x1a };
		internal rrdyh(Ssh ssh, SshChannel channel, ShellChannelOptions options) : this(ssh, channel, options, null) {
		}

		/// <summary>
		/// terminalOptions may be null, as the shorter constructor passes; SendBreak then falls
		/// back to the enum's default value.
		/// </summary>
		internal rrdyh(Ssh ssh, SshChannel channel, ShellChannelOptions options, TerminalOptions terminalOptions) {
			this.ssh = ssh;
			this.session = ssh.Session;
			this.channel = channel;
			this.options = options;
			this.terminalOptions = terminalOptions;
		}
		internal override vhbuy pikux { get { return vhbuy.Required; } }
		public override ShellChannelOptions Options { get { var result = (ShellChannelOptions)this.options; return result; } }
		public override int Available { get { int result = (int)channel.GetAvailable(); return result; } }
		/// <summary>
		/// Stays true while unread data remains, even after the channel has closed; otherwise it
		/// requires the channel to be Open and not closed here.
		/// </summary>
		public override bool Connected {
			get {
				if (channel.GetAvailable() > 0) return true;
				if (channel.State == SshChannelState.Open) return closed == false;
				return false;
			}
		}
		public override int ExitCode {
			get {
				var exitStatus = (SshChannelExitStatus)channel.ExitStatus;
				// Reports 0 until the channel has an exit status.
				var result = (exitStatus != null) == true ? ((int)exitStatus.ExitCode) : 0;
				return result;
			}
		}
		public override int TerminalWidth { get { int result = (int)channel.TerminalWidth; return result; } }
		public override int TerminalHeight { get { int result = (int)channel.TerminalHeight; return result; } }
		/// <summary>
		/// Locks the channel and reports DataAvailable when bytes are waiting or the channel is
		/// still Open and not closed here; it reports Timeout only once closed and drained.
		/// </summary>
		public override ShellChannelState GetConnectionState() {
			var obj = (object)channel;
			bool lockTaken = false;
			try {
				Monitor.Enter(obj, ref lockTaken);
				if (channel.GetAvailable() > 0) {
					var result = ShellChannelState.DataAvailable;
					return result;
				}
				if (channel.State == SshChannelState.Open && closed == false) {
					var result = ShellChannelState.DataAvailable;
					return result;
				}
				var result2 = ShellChannelState.Timeout;
				return result2;
			} finally {
				if (lockTaken) Monitor.Exit(obj);
			}
		}
		public override PollResult Poll(int microSeconds) {
			var obj = (object)channel;
			bool lockTaken = false;
			try {
				Monitor.Enter(obj, ref lockTaken);
				// A channel that is readable but has no bytes available is reported as
				// ClosedNoData.
				if (channel.Poll(microSeconds, SocketSelectMode.SelectRead) == false) {
					var result = PollResult.None;
					return result;
				}
				if (channel.Available > 0) {
					var result = PollResult.DataAvailable;
					return result;
				}
				var result2 = PollResult.ClosedNoData;
				return result2;
			} finally {
				if (lockTaken) Monitor.Exit(obj);
			}
		}
		public override int Send(byte[] buffer, int offset, int count) {
			// Returns the channel's own count, which may be less than count, and logs only the
			// bytes actually sent.
			var sent = (int)channel.Send(buffer, offset, count);
			ssh.bctxa(LogLevel.Debug, "Info", "Sent {0} bytes of data.", sent);
			ssh.asher(LogLevel.Verbose, "Info", "Sent data: ", buffer, offset, sent);
			var result = (int)sent;
			return result;
		}
		public override int Receive(byte[] buffer, int offset, int count) {
			var received = (int)channel.Receive(buffer, offset, count);
			ssh.bctxa(LogLevel.Debug, "Info", "Received {0} bytes of data.", received);
			ssh.asher(LogLevel.Verbose, "Info", "Received data: ", buffer, offset, received);
			var result = (int)received;
			return result;
		}
		internal override void gazji(LogLevel p0, string p1, params object[] p2) {
			// Forwards to the Ssh logger under the "Info" category.
			ssh.bctxa(p0, "Info", p1, p2);
		}
		public override void SetTerminalSize(int width, int height) {
			channel.SetTerminalSize(width, height);
			ssh.bctxa(LogLevel.Debug, "Info", "Set terminal size to {0}x{1}.", width, height);
		}
		public override void SendBreak(int breakLength) {
			var breakSequence = terminalOptions != null ? terminalOptions.BreakSequence : default(BreakSequence);
			switch (breakSequence) {
				default:
					channel.SendBreak(breakLength);
					break;
				case BreakSequence.Etx:
					Send(etxSequence, 0, etxSequence.Length);
					break;
				case BreakSequence.Can:
					Send(canSequence, 0, canSequence.Length);
					break;
				case BreakSequence.Sub:
					Send(subSequence, 0, subSequence.Length);
					break;
			}
		}
		public override void KeepAlive() {
			session.KeepAlive();
		}
		public override bool TreatExtendedDataAsNormal {
			get {
				return channel.ExtendedDataMode == SshChannelExtendedDataMode.Normal;
			}
			// false selects Discard, so the getter is true only for exactly Normal mode.
			set {
				if (value == true) {
					channel.ExtendedDataMode = SshChannelExtendedDataMode.Normal;
				} else {
					channel.ExtendedDataMode = SshChannelExtendedDataMode.Discard;
				}
			}
		}
		/// <summary>
		/// Close calls channel.Close, while Dispose calls channel.Shutdown; whichever runs first
		/// sets closed.
		/// </summary>
		public override void Close() {
			if (closed == true) return;
			if (channel != null) channel.Close();
			closed = true;
		}
		public override void Dispose() {
			if (closed == true) return;
			if (channel != null) channel.Shutdown();
			closed = true;
		}
	}
}
