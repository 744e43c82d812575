using System;
using Rebex.Diagnostics;
using Rebex.IO;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	/// <summary>
	/// Implements <see cref="ShellChannel"/> for Ssh sessions.
	/// </summary>
	internal class SshShellChannel : ShellChannel
	{
		/// <summary>Default terminal name used by this class.</summary>
		public const string DefaultTerminalName = "vt100";

		/// <summary>Default terminal width (in characters) used by this class.</summary>
		public const int DefaultTerminalWidth = 80;

		/// <summary>Default terminal height (in characters) used by this class.</summary>
		public const int DefaultTerminalHeight = 25;

		/// <summary>
		/// Provides logging; it is also passed in when the channel is created.
		/// </summary>
		private Ssh _ssh;
		private SshChannel _channel;
		private bool _closed;
		private readonly ShellChannelOptions _flags;
        /// <summary>
        /// May be null, in which case SendBreak uses its default sequence.
        /// </summary>
        private readonly TerminalOptions _options;

		/// <summary>
		/// Single control bytes sent as plain data when the options ask for a key sequence in place
		/// of a break request.
		/// </summary>
		private static readonly byte[] BREAK_CTRLC = new byte[] { 3 };  // ETX (End of text), ^C
		private static readonly byte[] BREAK_CTRLX = new byte[] { 24 }; // CAN (Canceled), ^X
		private static readonly byte[] BREAK_CTRLZ = new byte[] { 26 }; // SUB (File break), ^Z

		/// <summary>
		/// Initializes new <see cref="SshShellChannel"/> class using the specified flags.
		/// </summary>
		/// <param name="ssh">An SSH client connected and authenticated to a server.</param>
		/// <param name="channel">An SSH channel provided by the server session.</param>
		/// <param name="flags">Flags that control the channel mode.</param>
		internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions flags)
            : this(ssh, channel, flags, null)
		{
		}

        /// <summary>
        /// Initializes new <see cref="SshShellChannel"/> class using the specified flags and specific terminal options.
        /// </summary>
        /// <param name="ssh">An SSH client connected and authenticated to a server.</param>
        /// <param name="channel">An SSH channel provided by the server session.</param>
        /// <param name="flags">Flags that control the channel mode.</param>
        /// <param name="options">global terminal options.</param>
        internal SshShellChannel(Ssh ssh, SshChannel channel, ShellChannelOptions flags, TerminalOptions options)
		{
			_ssh = ssh;
			_channel = channel;
			_flags = flags;
            _options = options;
		}

		/// <summary>
		/// Gets the options of current channel.
		/// </summary>
		/// <value>Options specified for the current channel.</value>
		public override ShellChannelOptions Options
		{
			get { return _flags; }
		}

		#region IShellChannelInterface

		/// <summary>
		/// Gets the number of characters that have been received.
		/// </summary>
		/// <value>Number of bytes received from the remote side.</value>
		public override int Available
		{
			get { return _channel.GetAvailable(); }
		}

        /// <summary>
        /// Gets a value indicating whether the underlying channel is connected to a remote host.
        /// </summary>
        /// <value><b>true</b> if the underlying channel is connected to a remote host; otherwise, <b>false</b>.</value>
        public override bool Connected
        {
            get
            {
                // Data buffered locally keeps the channel reported as connected even after the
                // remote side has closed, so callers can drain it first.
                if (_channel.GetAvailable() > 0)
                {
                    return true;
                }

                // A channel that still reports Open counts as disconnected once Close has been
                // called on this wrapper.
                if (_channel.State == SshChannelState.Open && _closed == false)
                {
                    return true;
                }

                return false;
            }
        }

		/// <summary>
		/// Gets the channel exit code. Zero (default value) is returned by default or
		/// while the channel is still active. Non-zero values usually denote a failure.
		/// </summary>
		/// <value>The channel exit code, or zero (default value) if not available.</value>
		public override int ExitCode
		{
			get
			{
				SshChannelExitStatus exit = _channel.ExitStatus;
				// No exit status has arrived yet, so zero is reported, which looks the same as a
				// successful exit.
				if (exit == null)
					return 0;
				else
					return (int)exit.ExitCode;
			}
		}

		/// <summary>
		/// Gets the terminal width (in characters) currently selected by server.
		/// </summary>
		/// <value>The terminal width, in characters.</value>
		public override int TerminalWidth
		{
			get
			{
				return _channel.TerminalWidth;
			}
		}

		/// <summary>
		/// Gets the terminal height (in characters) currently selected by server.
		/// </summary>
		/// <value>The terminal height, in characters.</value>
		public override int TerminalHeight
		{
			get
			{
				return _channel.TerminalHeight;
			}
		}

		/// <summary>
		/// Returns the instant state of the channel.
		/// </summary>
		/// <exception cref="ObjectDisposedException">The instance has already been closed.
		/// See <see cref="ObjectDisposedException"/> for additional explanation.</exception>
		/// <exception cref="OperationCanceledException">The operation has been canceled using
		/// the cancellation mechanism provided by the current culture.</exception>
		/// <exception cref="SocketException">A socket error was detected while communicating with
		/// the server. Socket status is not guaranteed if this exception occurs.</exception>
		/// <exception cref="SshException">A problem occurred while communicating with the server,
		/// or some unexpected state occured. The channel cannot be used after this exception,
		/// since further behavior is undefined.</exception>
		public override ShellChannelState GetConnectionState()
		{
			lock (_channel)
			{
				// Same rules as Connected, taken under the channel lock so the buffered count and
				// the state are read together.
				if (_channel.GetAvailable() > 0)
				{
					return ShellChannelState.Receive;
				}

				if (_channel.State == SshChannelState.Open && _closed == false)
				{
					return ShellChannelState.Receive;
				}

				// Reached only when nothing is buffered and the channel is closed, remotely or
				// through Close.
				return ShellChannelState.None;
			}
		}

		/// <summary>
		/// Determines the state of the underlying connection to the server.
		/// </summary>
		/// <param name="microSeconds">The time to wait for a response, in microseconds.</param>
		/// <returns>One of the <see cref="PollResult" /> values.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="microSeconds"/> is less than zero.</exception>
		/// <exception cref="ObjectDisposedException">The instance has already been closed. See <see cref="ObjectDisposedException"/> for additional explanation.</exception>
		/// <exception cref="OperationCanceledException">The operation has been canceled using the cancellation mechanism provided by the current culture.</exception>
		/// <exception cref="SocketException">A socket error was detected while communicating with the server. Socket status is not guaranteed if this exception occurs.</exception>
		/// <exception cref="SshException">A problem occurred while communicating with the server, or some
		/// unexpected state occured. The connection cannot be used after this exception, since further behavior
		/// is undefined.</exception>
		public override PollResult Poll(int microSeconds)
		{
			lock (_channel)
			{
				// Readability alone does not mean data: a channel that has closed also becomes
				// readable.
				if (!_channel.Poll(microSeconds, SocketSelectMode.SelectRead))
				{
					return PollResult.Timeout;
				}

                // Uses the Available property here, while the other members call GetAvailable().
                if (_channel.Available > 0)
                {
                    return PollResult.Received;
                }
                else
                {
                    // Readable with zero bytes available is taken as end of stream, not as an
                    // empty receive.
                    return PollResult.Closed;
                }
			}
		}

		/// <summary>
		/// Sends the data through the remote channel.
		/// </summary>
		/// <param name="buffer">Buffer containing the data to be sent.</param>
		/// <param name="offset">Offset within the <paramref name="buffer"/>, at which
		/// the data to be sent is located.</param>
		/// <param name="count">Length of the data to be sent.</param>
		/// <returns>Number of bytes sent.</returns>
		/// <exception cref="ObjectDisposedException">The instance has already been closed.
		/// See <see cref="ObjectDisposedException"/> for additional explanation.</exception>
		/// <exception cref="OperationCanceledException">The operation has been canceled using
		/// the cancellation mechanism provided by the current culture.</exception>
		/// <exception cref="SocketException">A socket error was detected while communicating with
		/// the server. Socket status is not guaranteed if this exception occurs.</exception>
		/// <exception cref="SshException">A problem occurred while communicating with the server,
		/// or some unexpected state occured. The connection cannot be used after this exception,
		/// since further behavior is undefined.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="buffer"/> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <para><paramref name="offset"/> or <paramref name="count"/> is less than zero.</para>
		/// <para>-or-</para>
		/// <para>The sum of <paramref name="offset"/> and <paramref name="count"/> is greater
		/// than the length of the <paramref name="buffer"/>.</para>
		/// </exception>
		public override int Send(byte[] buffer, int offset, int count)
		{
			int sent = _channel.Send(buffer, offset, count);

			// Logs the count actually accepted, which can be less than count.
			_ssh.Log(LogLevel.Debug, "Info", "Sent {0} bytes of data.", sent);
			// Verbose logging dumps only the accepted bytes, offset to offset + sent.
			_ssh.Log(LogLevel.Verbose, "Info", "Sent data: ", buffer, offset, sent);

			return sent;
		}

		/// <summary>
		/// Receives the data from the remote host.
		/// </summary>
		/// <param name="buffer">Buffer where the received data will be stored in.</param>
		/// <param name="offset">Offset within the <paramref name="buffer"/> at which the received data will be stored.</param>
		/// <param name="count">Maximum number of bytes to place in the destination array.</param>
		/// <returns>The number of bytes received.</returns>
		/// <exception cref="ObjectDisposedException">The instance has already been closed.
		/// See <see cref="ObjectDisposedException"/> for additional explanation.</exception>
		/// <exception cref="OperationCanceledException">The operation has been canceled using
		/// the cancellation mechanism provided by the current culture.</exception>
		/// <exception cref="SocketException">A socket error was detected while communicating with
		/// the server. Socket status is not guaranteed if this exception occurs.</exception>
		/// <exception cref="SshException">A problem occurred while communicating with the server,
		/// or some unexpected state occured. The connection cannot be used after this exception,
		/// since further behavior is undefined.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="buffer"/> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <para><paramref name="offset"/> or <paramref name="count"/> is less than zero.</para>
		/// <para>-or-</para>
		/// <para>The sum of <paramref name="offset"/> and <paramref name="count"/> is greater
		/// than the length of the <paramref name="buffer"/>.</para>
		/// </exception>
		public override int Receive(byte[] buffer, int offset, int count)
		{
			int received = _channel.Receive(buffer, offset, count);
			// A zero result is logged like any other count.
			_ssh.Log(LogLevel.Debug, "Info", "Received {0} bytes of data.", received);
			_ssh.Log(LogLevel.Verbose, "Info", "Received data: ", buffer, offset, received);

			return received;
		}

		/// <summary>
		/// Sets the size of the terminal to be used by the remote channel.
		/// </summary>
		/// <param name="width">Terminal width in characters.</param>
		/// <param name="height">Terminal height in characters.</param>
		/// <exception cref="ObjectDisposedException">The instance has already been closed.
		/// See <see cref="ObjectDisposedException"/> for additional explanation.</exception>
		/// <exception cref="OperationCanceledException">The operation has been canceled using
		/// the cancellation mechanism provided by the current culture.</exception>
		/// <exception cref="SocketException">A socket error was detected while communicating with
		/// the server. Socket status is not guaranteed if this exception occurs.</exception>
		/// <exception cref="SshException">A problem occurred while communicating with the server,
		/// or some unexpected state occured. The channel cannot be used after this exception,
		/// since further behavior is undefined.</exception>
		public override void SetTerminalSize(int width, int height)
		{
			_channel.SetTerminalSize(width, height);
			_ssh.Log(LogLevel.Debug, "Info", "Set terminal size to {0}x{1}.", width, height);
		}

		/// <summary>
		/// Requests a break signal to be sent to the remote host.
		/// </summary>
		/// <param name="breakLength">The approximate length of the break in milliseconds, or zero for the default.</param>
		/// <exception cref="ObjectDisposedException">The instance has already been closed.
		/// See <see cref="ObjectDisposedException"/> for additional explanation.</exception>
		/// <exception cref="OperationCanceledException">The operation has been canceled using
		/// the cancellation mechanism provided by the current culture.</exception>
		/// <exception cref="SocketException">A socket error was detected while communicating with
		/// the server. Socket status is not guaranteed if this exception occurs.</exception>
		/// <exception cref="SshException">A problem occurred while communicating with the server,
		/// or some unexpected state occured. The channel cannot be used after this exception,
		/// since further behavior is undefined.</exception>
		public override void SendBreak(int breakLength)
		{
			// With no terminal options the default sequence is used, which falls through to a
			// protocol break request.
			BreakSequence breakSequence = BreakSequence.SequenceInsteadofBreak;

            if (_options == null)
			{
				breakSequence = BreakSequence.SequenceInsteadofBreak;
			} else
			{
				breakSequence = _options.BreakSequence;
			}

			// The control-character sequences send one byte as ordinary input and ignore
			// breakLength; only the default branch passes it on.
			switch (breakSequence)
			{
                case BreakSequence.CtrlC:
                    Send(BREAK_CTRLC, 0, BREAK_CTRLC.Length);
                    break;

                case BreakSequence.CtrlX:
                    Send(BREAK_CTRLX, 0, BREAK_CTRLX.Length);
                    break;

                case BreakSequence.CtrlZ:
                    Send(BREAK_CTRLZ, 0, BREAK_CTRLZ.Length);
                    break;

                default:
                    _channel.SendBreak(breakLength);
                    break;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the error stream should be treated as
		/// an extended data as well as the default <b>stdout</b> stream.
		/// </summary>
		/// <value><b>true</b> to treat the error stream as a normal stream, otherwise <b>false</b>.</value>
		/// <exception cref="ObjectDisposedException">The instance has already been closed.
		/// See <see cref="ObjectDisposedException"/> for additional explanation.</exception>
		/// <exception cref="OperationCanceledException">The operation has been canceled using
		/// the cancellation mechanism provided by the current culture.</exception>
		/// <exception cref="SocketException">A socket error was detected while communicating with
		/// the server. Socket status is not guaranteed if this exception occurs.</exception>
		/// <exception cref="SshException">A problem occurred while communicating with the server,
		/// or some unexpected state occured. The channel cannot be used after this exception,
		/// since further behavior is undefined.</exception>
		public override bool TreatExtendedDataAsNormal
		{
			get { return _channel.ExtendedDataMode == SshChannelExtendedDataMode.Normal; }
			set
			{
				// Turning this off discards stderr data instead of keeping it in a separate
				// stream.
				if (value)
					_channel.ExtendedDataMode = SshChannelExtendedDataMode.Normal;
				else
					_channel.ExtendedDataMode = SshChannelExtendedDataMode.Ignored;

			}
		}

		/// <summary>
		/// Closes the channel gracefully.
		/// </summary>
		/// <exception cref="ObjectDisposedException">The instance has already been closed.
		/// See <see cref="ObjectDisposedException"/> for additional explanation.</exception>
		/// <exception cref="OperationCanceledException">The operation has been canceled using
		/// the cancellation mechanism provided by the current culture.</exception>
		/// <exception cref="SocketException">A socket error was detected while communicating with
		/// the server. Socket status is not guaranteed if this exception occurs.</exception>
		/// <exception cref="SshException">A problem occurred while communicating with the server,
		/// or some unexpected state occured. The channel cannot be used after this exception,
		/// since further behavior is undefined.</exception>
		public override void Close()
		{
			// Repeat calls do nothing, so Close can be called more than once.
			if (_closed)
				return;

			// The flag is set only after the close call returns; if it throws, a later Close tries
			// again.
			if (_channel != null) _channel.Close();
			_closed = true;
		}

		#endregion IShellChannelInterface
	}
}
