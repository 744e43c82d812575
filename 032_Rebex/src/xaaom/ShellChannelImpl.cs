using System.Diagnostics;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace xaaom
{
	/// <summary>
	/// Represents a remote shell.
	/// </summary>
	internal class ShellChannelImpl: ShellChannel
	{
		/// <summary>
		/// Default terminal type ("vt100").
		/// </summary>
		public const string DefaultTerminalType = "vt100";

		/// <summary>
		/// Default terminal width (80).
		/// </summary>
		public const int DefaultTerminalWidth = 80;

		/// <summary>
		/// Default terminal height (25).
		/// </summary>
		public const int DefaultTerminalHeight = 25;

		private Ssh ssh;
		private SshSession session;
		private SshChannel channel;
		private bool closed;
		private readonly ShellChannelOptions options;
		private readonly TerminalOptions terminalOptions;

		private static readonly byte[] etxChar = { 0x03 };
		private static readonly byte[] canChar = { 0x18 };
		private static readonly byte[] subChar = { 0x1a };

		internal ShellChannelImpl(Ssh ssh, SshChannel channel, ShellChannelOptions options): this(ssh, channel, options, null) {}

		internal ShellChannelImpl(Ssh ssh, SshChannel channel, ShellChannelOptions options, TerminalOptions terminalOptions) {
			this.ssh = ssh;
			session = ssh.Session;
			this.channel = channel;
			this.options = options;
			this.terminalOptions = terminalOptions;
		}

		internal override gihup opbfq { get { return gihup.Available; } }

		/// <summary>
		/// Gets flags specified when the shell was requested.
		/// </summary>
		public override ShellChannelOptions Options { get { return options; } }

		/// <summary>
		/// Gets the number of bytes of data immediately available to be read from the shell.
		/// </summary>
		public override int Available { get { return channel.GetAvailable(); } }

		/// <summary>
		/// Gets a value indicating whether the connection to the shell has been shut 
		/// down or closed.
		/// </summary>
		public override bool Connected {
			get {
				// Unread data keeps the shell reported as connected even after the channel closes,
				// so buffered output can still be drained.
				if (channel.GetAvailable() > 0 ) return true;
				// Closing through Close or Dispose marks the shell disconnected even if the
				// channel state has not yet changed.
				return (channel.State == SshChannelState.Established ) && (!closed);
			}
		}

		/// <summary>
		/// Gets the shell's exit code.
		/// </summary>
		/// <value>
		/// The shell's exit code.
		/// </value>
		public override int ExitCode {
			get {
				SshChannelExitStatus ss = channel.ExitStatus;
				// A missing exit status, for example while the shell is still running, is reported
				// as zero, which cannot be told apart from a real exit code of zero.
				if (ss == null) return 0;
				return ss.ExitCode;
			}
		}

		/// <summary>
		/// Gets the width of the terminal associated with the shell.
		/// </summary>
		public override int TerminalWidth { get { return channel.TerminalWidth; } }

		/// <summary>
		/// Gets the height of the terminal associated with the shell.
		/// </summary>
		public override int TerminalHeight { get { return channel.TerminalHeight; } }

		/// <summary>
		/// Gets the connection state of the shell.
		/// </summary>
		/// <returns>
		/// The connection state.
		/// </returns>
		public override ShellChannelState GetConnectionState() {
			// Locks the channel so the available-byte check and the state check see one consistent
			// moment.
			lock (channel) {
				if (channel.GetAvailable() > 0)  return ShellChannelState.Connected;
				if ((channel.State == SshChannelState.Established) && (!closed)) {
					return ShellChannelState.Connected;
				}
				return ShellChannelState.Disconnected;
			}
		}

		/// <summary>
		/// Indicates any I/O through the channel.
		/// </summary>
		public override PollResult Poll(int microSeconds) {
			lock (channel) {
				// A timeout means no readable event occurred within the given microseconds.
				if (!channel.Poll( microSeconds, SocketSelectMode.SelectRead)) return PollResult.Timeout;
				// A readable channel with no data is taken as the remote end closing, not as an
				// empty read.
				if (channel.Available > 0) return PollResult.OK;
				return PollResult.Disconnected;
			}
		}

		/// <summary>
		/// Sends the specified data to the shell.
		/// </summary>
		public override int Send(byte[] buffer, int offset, int count) {
			int num = channel.Send(buffer, offset, count);
			// The debug level logs only the byte count, while the verbose level also dumps the
			// bytes actually sent.
			ssh.vggsq(LogLevel.Debug, "Info", "Sent {0} bytes of data.", new object[] { num });
			ssh.jkqxj(LogLevel.Verbose, "Info", "Sent data: ", buffer, offset, num);
			return num;
		}

		/// <summary>
		/// Receives data from the shell.
		/// </summary>
		public override int Receive(byte[] buffer, int offset, int count) {
			// The bytes returned by the channel, not the requested count, bound the logged range.
			int num = channel.Receive(buffer, offset, count);
			ssh.vggsq(LogLevel.Debug, "Info", "Received {0} bytes of data.", new object[] { num });
			ssh.jkqxj(LogLevel.Verbose, "Info", "Received data: ", buffer, offset, num);
			return num;
		}

		internal override void npilk(LogLevel level, string format, params object[] args) { ssh.vggsq(level, "Info", format, args); }

		/// <summary>
		/// Sets the width and height of the virtual terminal associated with the shell.
		/// </summary>
		public override void SetTerminalSize(int width, int height) {
			// Without a pseudo-terminal there is no remote terminal to resize, so the call is
			// silently ignored.
			if ((options & ShellChannelOptions.RequestPty) != 0) {
				channel.SetTerminalSize( width, height);
				ssh.vggsq(LogLevel.Debug, "Info", "Set terminal size to {0}x{1}.", new object[] { width, height });
			}
		}

		/// <summary>
		/// Issues a break signal (an interrupt generated by the <tt>DEL</tt> or <tt>^C</tt>)
		/// on the communication link.
		/// </summary>
		/// <param name="breakLength">
		/// Used for compatibility with other line terminal protocols. SSH2 protocol
		/// does not support specifying the length of the break. It is ignored. </param>
		public override void SendBreak(int breakLength) {
			// Without terminal options the break goes out as an SSH break request; otherwise a
			// control character can stand in for it on servers that ignore such requests.
			BreakSequence breakSeq = ((terminalOptions != null) ? terminalOptions.BreakSequence : BreakSequence.SendBreak);
			switch( breakSeq) {
				// Any sequence value not handled below also falls back to the SSH break request.
				default:
					// use SSH-CONNECT.break
					channel.SendBreak( breakLength);
					break;
				case BreakSequence.SendEtxChar:
					// send ETX (0x03) character (Ctrl+C)
					Send(etxChar, 0, etxChar.Length);
					break;
				case BreakSequence.SendCanChar:
					// send CAN (0x18) character (Ctrl+X)
					Send(canChar, 0, canChar.Length);
					break;
				case BreakSequence.SendSubChar:
					// send SUB (0x1a) character (Ctrl+Z)
					Send(subChar, 0, subChar.Length);
					break;
			}
		}

		/// <summary>
		/// Sends a keep-alive message on a connection.
		/// </summary>
		public override void KeepAlive() { session.KeepAlive(); }

		/// <summary>
		/// Specifies whether to treat extended (stderr) data as normal data when 
		/// returning output to a client and whether to read from the stderr and stdout 
		/// in alternating order.
		/// </summary>
		public override bool TreatExtendedDataAsNormal {
			get { return channel.ExtendedDataMode == SshChannelExtendedDataMode.IncludeInStandardDataStream; }
			set {
				if (value) {
					// NOTE: this precludes alternating reads from stderr and stdout, 
					//       because everything is read from a single stream
					channel.ExtendedDataMode = SshChannelExtendedDataMode.IncludeInStandardDataStream;
				} else {
					// Turning this off discards stderr entirely instead of keeping it as a
					// separate stream.
					channel.ExtendedDataMode = SshChannelExtendedDataMode.Ignore;
				}
			}
		}

		/// <summary>
		/// Closes the shell.
		/// </summary>
		public override void Close() {
			// Close and Dispose share one flag, so whichever runs first is the only one to touch
			// the channel.
			if (closed)  return;
			// if this is responsible for the shell, close the shell
			if (channel != null)  channel.Close();
			closed = true;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <seealso cref="ShellChannel"/> object and 
		/// optionally releases the managed resources.
		/// </summary>
		public override void Dispose() {
			if (closed)  return;
			// Dispose shuts the channel down instead of closing it the way Close does.
			if (channel != null) channel.Shutdown();
			closed = true;
		}
	}
}
