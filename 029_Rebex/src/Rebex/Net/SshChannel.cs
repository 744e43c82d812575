using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;
using StringFormatter = Rebex.StringUtil;

namespace Rebex.Net
{
	/// <devdoc>
	/// Class that implements Secure Shell Channel protocol.
	/// see also:
	///   RFC 4254: The Secure Shell (SSH) Connection Protocol
	/// </devdoc>
	public class SshChannel : IDisposable
	{
		internal const int MaximumPacketSize = 128 * 1024;
		private const int _defaultTimeout = 10000; // default timeout = 10 seconds

		private SshSession _session;
		private uint _localId;
		private uint _peerId;
		private Encoding _textEncoding;
		private SshChannelType _type;
		private int _localWindowSize;
		private readonly int _maxPacketSize;
		private uint _remoteWindowSize;
		private int _remoteMaxPacketSize;
		private bool _channelOptionCleared;
		private bool _closeSent;
		private bool _eofSent;
		private SshChannelState _state;
		private SshExitStatus _exitStatus;
		private ChannelRequestResult _requestResult;
		private SshException _openError;
		private bool _eofReturned;
		private ChannelBuffer _readBuffer;
		private ChannelDataMode _dataMode;
		private Queue<SshChannelDataEventArgs> _incomingEvents;
		// a thread-pool job is scheduled or running; guarded by _incomingEvents
		private bool _firing;
		private int _terminalWidth;
		private int _terminalHeight;
		private bool _eagerWindowAdjust;

		/// <summary>
		/// Gets or sets channel text encoding.
		/// </summary>
		internal Encoding TextEncoding
		{
			get { return _textEncoding; }
			set { _textEncoding = value; }
		}

		/// <summary>
		/// Gets associated session object.
		/// </summary>
		internal SshSession Session
		{
			get { return _session; }
		}

		/// <summary>
		/// Gets local channel identifier.
		/// </summary>
		internal uint Id
		{
			get { return _localId; }
		}

		/// <summary>
		/// Gets peer channel identifier.
		/// </summary>
		internal uint PeerId
		{
			get { return _peerId; }
		}

		/// <summary>
		/// Gets channel type.
		/// </summary>
		public SshChannelType Type
		{
			get { return _type; }
		}

		internal int LocalWindowSize
		{
			get { return _localWindowSize; }
		}

		internal int MaxPacketSize
		{
			get { return _maxPacketSize; }
		}

		/// <summary>
		/// Gets channel state.
		/// </summary>
		public SshChannelState State
		{
			get
			{
				// Once a close has been sent, the channel reports Closed even while it still waits
				// for the peer's close.
				if (_closeSent)
					return SshChannelState.Closed;
				return _state;
			}
		}

		/// <summary>
		/// Gets channel exit status.
		/// </summary>
		public SshExitStatus Status
		{
			get { return _exitStatus; }
		}

		/// <summary>
		/// Gets the error that occurred when the channel was being opened.
		/// </summary>
		internal SshException OpenError
		{
			get { return _openError; }
		}

		/// <summary>
		/// Gets or sets the way incoming data are delivered.
		/// </summary>
		public ChannelDataMode DataMode
		{
			get { return _dataMode; }
			set { _dataMode = value; }
		}

		/// <summary>
		/// Occurs when data are received.
		/// </summary>
		public event EventHandler<SshChannelDataEventArgs> DataReceived;

		/// <summary>
		/// Gets terminal width in characters.
		/// </summary>
		public int TerminalWidth
		{
			get { return _terminalWidth; }
		}

		/// <summary>
		/// Gets terminal height in characters.
		/// </summary>
		public int TerminalHeight
		{
			get { return _terminalHeight; }
		}

		private readonly object _monitor = new object();
		private readonly object _readMonitor = new object();
		private readonly object _localWindowSizeMonitor = new object();
		private readonly object _remoteWindowSizeMonitor = new object();

		/// <summary>
		/// The SshChannel class constructor.
		/// </summary>
		internal SshChannel(
			SshSession session, 
			uint localId, 
			SshChannelType type,
			int localWindowSize,
			int maxPacketSize,
			Encoding encoding)
		{
			_session = session;
			_localId = localId;
			_type = type;
			_localWindowSize = localWindowSize;
			_maxPacketSize = maxPacketSize;
			_readBuffer = new ChannelBuffer(localWindowSize);
			_textEncoding = encoding;
			// The channel-option bit is read once at construction, and this flag records whether
			// it was absent.
			_channelOptionCleared = (session.Options & SshSessionOptions.ChannelOption) == 0;
			_incomingEvents = new Queue<SshChannelDataEventArgs>();
		}
		
		/// <summary>
		/// Process incoming notifications.
		/// </summary>
		internal void OnPacketReceived(byte[] bytes, int offset, int length)
		{
			SshChannelState state = _state;
			if (state == SshChannelState.Opening)
			{
				OnOpenResponse(bytes, offset, length);
				return;
			}

			// Once the channel has left the Open state, only extended data and channel requests
			// are accepted; any other message is a protocol error.
			if (state != SshChannelState.Open)
			{
				byte messageType = bytes[offset];
				if (messageType != 95 && messageType != 98)
				{
					throw new SshException(
						SshDisconnectReason.ProtocolError,
						StringFormatter.Format(StringTable.Get(27728), bytes[offset]));
				}
			}

			object sync;
			switch (bytes[offset])
			{
				case 99: // SSH_MSG_CHANNEL_SUCCESS
					_requestResult = ChannelRequestResult.Success;
					return;

				case 100: // SSH_MSG_CHANNEL_FAILURE
					_requestResult = ChannelRequestResult.Failure;
					return;

				case 94: // SSH_MSG_CHANNEL_DATA
				case 95: // SSH_MSG_CHANNEL_EXTENDED_DATA
					{
						bool extended = bytes[offset] == 95;
						int position = 5;
						int dataType;
						if (extended)
						{
							dataType = ByteConverter.ReadInt32(bytes, offset + position);
							position += 4;
						}
						else
						{
							dataType = 0;
						}

						// The payload must fit in the packet. The 4 is the length field itself,
						// and position is 5 for plain data or 9 for extended data, which carries a
						// type code as well.
						int maxDataLength = length - position - 4;
						int dataLength = ByteConverter.ReadInt32(bytes, offset + position);
						if (dataLength < 0 || dataLength > maxDataLength)
						{
							_session.Log(LogLevel.Error, StringTable.Get(28046), maxDataLength, dataLength);
							throw new SshException(SshDisconnectReason.ProtocolError, StringTable.Get(28193));
						}

						// The data length is charged against the local window even when the
						// channel is already closing. This keeps the window count in step with
						// what the peer has sent.
						lock (_localWindowSizeMonitor)
						{
							// A peer that sends more than the window it was granted breaks the
							// protocol, so the whole session is torn down.
							if (dataLength > _localWindowSize)
							{
								string message = StringTable.Get(28167);
								_session.Log(LogLevel.Error, message);
								throw new SshException(SshDisconnectReason.ProtocolError, message);
							}

							_localWindowSize -= dataLength;
							if (_closeSent)
								return;

							// Extended data such as stderr goes to the read buffer only in merge
							// mode. Otherwise it is delivered through events alone.
							if (!extended || _dataMode == ChannelDataMode.MergeExtendedData)
								_readBuffer.Write(bytes, offset + position + 4, dataLength);
						}

						// Extended data always raises an event when a handler is attached. Plain
						// data raises one only in RaiseEvents mode.
						if ((extended || _dataMode == ChannelDataMode.RaiseEvents) && DataReceived != null)
							EnqueueEvent(new SshChannelDataEventArgs(dataType, bytes, offset + position + 4, dataLength));
						return;
					}

				case 93: // SSH_MSG_CHANNEL_WINDOW_ADJUST
					{
						SshWindowAdjustMessage message = new SshWindowAdjustMessage(bytes, offset, length, _textEncoding);
						uint window;
						lock (_remoteWindowSizeMonitor)
						{
							// The remote window is unsigned, so a sum that wraps below its old
							// value means the peer pushed the window past the 32-bit limit. That
							// is treated as a protocol error.
							uint previous = _remoteWindowSize;
							_remoteWindowSize += message.BytesToAdd;
							if (_remoteWindowSize < previous)
								throw new SshException(SshDisconnectReason.ProtocolError, StringTable.Get(28392));
							window = _remoteWindowSize;
						}

						_session.Log(LogLevel.Debug, StringTable.Get(28379), window - message.BytesToAdd, window);
						return;
					}

				case 97: // SSH_MSG_CHANNEL_CLOSE
					sync = _monitor;
					lock (sync)
					{
						if (!_closeSent)
						{
							_closeSent = true;
							_session.SendMessage(new SshChannelMessage(SshMessageType.ChannelClose, _peerId));
						}
						_state = SshChannelState.Closed;
						_session.RemoveChannel(this);
					}

					// An empty event tells event-mode consumers that the channel has closed.
					if (DataReceived != null && _dataMode == ChannelDataMode.RaiseEvents)
						EnqueueEvent(new SshChannelDataEventArgs(0, new byte[0], 0, 0));
					return;

				case 98: // SSH_MSG_CHANNEL_REQUEST
					OnChannelRequest(bytes, offset, length);
					return;

				case 96: // SSH_MSG_CHANNEL_EOF
					sync = _monitor;
					lock (sync)
					{
						if (!_closeSent)
						{
							_closeSent = true;
							// An EOF from the peer is answered with our own EOF and a close, and
							// both go out at most once because _closeSent is set under the
							// monitor.
							SendEofMessage();
							_session.SendMessage(new SshChannelMessage(SshMessageType.ChannelClose, _peerId));
						}
					}

					if (DataReceived != null && _dataMode == ChannelDataMode.RaiseEvents)
						EnqueueEvent(new SshChannelDataEventArgs(0, new byte[0], 0, 0));
					return;

				default:
					throw new SshException(
						SshDisconnectReason.ProtocolError,
						StringFormatter.Format(StringTable.Get(28330), bytes[offset]));
			}
		}

		/// <summary>
		/// Drains queued events one by one. An exception from a handler is logged and does not stop
		/// the later events or reach the caller.
		/// </summary>
		private void FireEventsFromQueue()
		{
			EventHandler<SshChannelDataEventArgs> eh = DataReceived;
			if (eh == null)
				return;

			while (true)
			{
				SshChannelDataEventArgs ea;
				lock (_incomingEvents)
				{
					if (_incomingEvents.Count == 0)
					{
						_firing = false;
						return;
					}

					ea = _incomingEvents.Dequeue();
				}

				try
				{
					eh(this, ea);
				}
				catch (Exception ex)
				{
					_session.Log(LogLevel.Error, StringTable.Get(28290), ex);
				}
			}
		}

		private void EnqueueEvent(SshChannelDataEventArgs ea)
		{
			if (_dataMode != ChannelDataMode.RaiseEventsAsync)
			{
				lock (_incomingEvents)
				{
					_incomingEvents.Enqueue(ea);
				}

				FireEventsFromQueue();
				return;
			}

			// In async mode only the enqueue that finds no job scheduled or running starts a
			// thread-pool job. That job drains the whole queue, so events are raised in order and
			// one at a time.
			lock (_incomingEvents)
			{
				_incomingEvents.Enqueue(ea);
				if (_firing)
					return;
				_firing = true;
			}

			if (!SharedThreadPool.QueueUserWorkItem(new WaitCallback(OnThreadPoolJob)))
				throw new InvalidOperationException(StringTable.Get(28509));
		}

		private void OnChannelRequest(byte[] bytes, int offset, int length)
		{
			SshChannelRequest request = new SshChannelRequest(bytes, offset, length, _textEncoding);
			string requestType = request.RequestType;

			if (requestType == StringTable.Get(28001) || requestType == StringTable.Get(27989))
			{
				// Exit status and exit signal requests fill in the same status object, which is
				// created on the first one to arrive.
				if (_exitStatus == null)
					_exitStatus = new SshExitStatus();

				request.ApplyTo(_exitStatus);
				return;
			}

			// Requests other than exit status or exit signal are declined when the peer wants a
			// reply, unless the channel is already closing.
			if (!_closeSent && request.WantReply)
				SendMessage(new SshChannelMessage(SshMessageType.ChannelFailure, _peerId));
		}

		private static string GetOpenFailureReason(uint reasonCode)
		{
			switch (reasonCode)
			{
				case 1:
					return StringTable.Get(28477);
				case 2:
					return StringTable.Get(28433);
				case 3:
					return StringTable.Get(28422);
				case 4:
					return StringTable.Get(28669);
				default:
					return StringTable.Get(28655);
			}
		}

		/// <summary>
		/// Accepts a channel opened by the peer and builds the confirmation message.
		/// </summary>
		internal SshChannelOpenConfirmation AcceptOpen(SshChannelOpenRequest request)
		{
			_peerId = request.SenderChannel;
			_remoteWindowSize = request.InitialWindowSize;
			// The packet size is limited to the smaller of our maximum and the peer's maximum, and
			// that value is the one announced back in the confirmation.
			_remoteMaxPacketSize = (int)Math.Min((uint)_maxPacketSize, request.MaximumPacketSize);
			_state = SshChannelState.Open;

			return new SshChannelOpenConfirmation(_peerId, _localId, (uint)_localWindowSize, (uint)_remoteMaxPacketSize);
		}

		/// <summary>
		/// Issues SSH_MSG_CHANNEL_EOF packet if neither EOF nor close was already sent.
		/// </summary>
		internal void SendEofMessage()
		{
			lock (_monitor)
			{
				if (_eofSent || _closeSent)
					return;

				_eofSent = true;
				_session.SendMessage(new SshChannelMessage(SshMessageType.ChannelEof, _peerId));
			}
		}

		private void OnOpenResponse(byte[] bytes, int offset, int length)
		{
			byte messageType = bytes[offset];

			if (messageType == 91) // SSH_MSG_CHANNEL_OPEN_CONFIRMATION
			{
				SshChannelOpenConfirmation message = new SshChannelOpenConfirmation(bytes, offset, length, _textEncoding);
				_peerId = message.SenderChannel;
				_remoteWindowSize = message.InitialWindowSize;
				_remoteMaxPacketSize = Math.Min(_maxPacketSize, message.MaximumPacketSize);
				_state = SshChannelState.Open;
				return;
			}

			if (messageType == 92) // SSH_MSG_CHANNEL_OPEN_FAILURE
			{
				SshChannelOpenFailure failure = new SshChannelOpenFailure(bytes, offset, length, _textEncoding);
				_session.RemoveChannel(this);
				_state = SshChannelState.Closed;

				string reason = GetOpenFailureReason(failure.ReasonCode);
				string description = failure.Description;
				if (description.Length > 0)
				{
					// The peer's failure text is given a capital first letter and its trailing
					// periods removed before it is set into the formatted error message.
					description = description[0].ToString().ToUpper(CultureInfo.InvariantCulture) + description.Substring(1);
					description = description.TrimEnd('.');
				}

				_openError = new SshException(
					SshExceptionStatus.OperationFailure,
					StringFormatter.Format(StringTable.Get(28636), reason, description));
				return;
			}

			// Any reply other than a confirmation or failure while opening removes the channel and
			// disconnects with a protocol error.
			_session.RemoveChannel(this);
			_state = SshChannelState.Closed;
			throw new SshException(
				SshDisconnectReason.ProtocolError,
				StringFormatter.Format(StringTable.Get(28330), bytes[offset]));
		}

		private bool CheckDataAvailable(out int available, object state)
		{
			// Returns -1 when the channel is closed, so callers can tell "closed" apart from "no
			// data yet" (0).
			if (_closeSent || _state == SshChannelState.Closed)
				available = -1;
			else
				available = _readBuffer.Length;

			return available != 0;
		}

		/// <summary>
		/// Waits until some data is available or the channel is closed.
		/// </summary>
		/// <param name="timeout">Time to wait.</param>
		/// <returns>Number of bytes available, 0 on timeout or -1 if the channel is closed.</returns>
		internal int WaitForData(int timeout)
		{
			try
			{
				return _session.AwaitCondition<int, object>(
					new SshSession.AwaitConditionDelegate<int, object>(CheckDataAvailable),
					timeout,
					SshSession.WaitFlags.State | SshSession.WaitFlags.Data,
					null,
					0,
					-1);
			}
			finally
			{
				// A dropped session leaves the channel Closed, so no caller keeps waiting on a
				// dead channel.
				if (_session.State == SshSessionState.Disconnected)
					_state = SshChannelState.Closed;
			}
		}

		private T AwaitCondition<T,S>(SshSession.AwaitConditionDelegate<T,S> callback, S parameter)
		{
			try 
			{
				return _session.AwaitCondition<T,S>(callback, parameter);
			}
			finally
			{
				if (_session.State == SshSessionState.Disconnected)
					_state = SshChannelState.Closed;
			}
		}

		/// <summary>
		/// Sends the control packet to the SSH server.
		/// </summary>
		/// <param name="packet">Message buffer.</param>
		private void SendMessage(SshMessage packet)
		{
			lock (_monitor)
			{
				if (_closeSent)
					throw new SshException(
						SshExceptionStatus.OperationFailure,
						StringTable.Get(28605));

				_session.SendMessage(packet);
			}
		}

		private bool CheckRequestResult(out ChannelRequestResult result, object state)
		{
			result = _requestResult;

			if (result != ChannelRequestResult.None)
				return true;

			if (_state == SshChannelState.Closed)
				return true;

			return _closeSent;
		}

		/// <summary>
		/// Sends a channel request and waits for the reply.
		/// </summary>
		private void SendRequest(SshChannelRequest request)
		{
			try
			{
				// The result is reset before sending so that a reply left over from an earlier
				// request is not taken as this request's answer.
				_requestResult = ChannelRequestResult.None;
				SendMessage(request);

				ChannelRequestResult result = AwaitCondition<ChannelRequestResult, object>(CheckRequestResult, null);
				// None after the wait means the channel closed without a reply.
				if (result == ChannelRequestResult.None)
					throw new SshException(SshExceptionStatus.ConnectionClosed, StringTable.Get(28560));

				if (result != ChannelRequestResult.Success)
					throw new SshException(
						SshExceptionStatus.OperationFailure,
						StringFormatter.Format(StringTable.Get(28755), request.RequestType));
			}
			catch (Exception exception)
			{
				_session.OnException(exception);
				throw;
			}
		}

		/// <summary>
		/// Requests a pseudo terminal of the specified type and character dimensions.
		/// </summary>
		/// <param name="terminalType">Terminal type.</param>
		/// <param name="columns">Width of the terminal in characters.</param>
		/// <param name="rows">Height of the terminal in characters.</param>
		public void RequestPseudoTerminal(
			string terminalType,
			int columns,
			int rows)
		{
			RequestPseudoTerminal(terminalType, columns, rows, default(bool?));
		}

		/// <summary>
		/// Requests a pseudo terminal of the specified type and character dimensions.
		/// </summary>
		/// <param name="terminalType">Terminal type.</param>
		/// <param name="columns">Width of the terminal in characters.</param>
		/// <param name="rows">Height of the terminal in characters.</param>
		/// <param name="modeFlag">Optional terminal mode value.</param>
		internal void RequestPseudoTerminal(
			string terminalType,
			int columns,
			int rows,
			bool? modeFlag)
		{
			_session.Log(LogLevel.Debug, StringTable.Get(28721), terminalType, columns, rows);

			string modes = string.Empty;
			if (modeFlag.HasValue)
				modes = modes + StringTable.Get(28698) + (modeFlag.Value ? StringTable.Get(28675) : StringTable.Get(28676));

			if (modes.Length > 0)
				modes += StringTable.Get(28686);

			SendRequest(
				new SshChannelRequest(
					_peerId,
					StringTable.Get(28680),
					true,
					SshEncodings.Default,
					new object[] { terminalType, (uint)columns, (uint)rows, (uint)(columns * 8), (uint)(rows * 16), modes }));

			// The terminal size is stored only after the server accepts the request, because
			// SendRequest throws on failure.
			_terminalWidth = columns;
			_terminalHeight = rows;
		}

		/// <summary>
		/// Sets an environment variable for the remote session.
		/// </summary>
		/// <param name="name">Variable name.</param>
		/// <param name="value">Variable value.</param>
		public void SetEnvironmentVariable(string name, string value)
		{
			_session.Log(LogLevel.Debug, StringTable.Get(28912), name);
			SendRequest(new SshChannelRequest(_peerId, StringTable.Get(28892), true, SshEncodings.Default, new object[] { name, value }));
		}

		/// <summary>
		/// Requests a pseudo terminal of the default type with 80x25 character dimensions.
		/// </summary>
		public void RequestPseudoTerminal()
		{
			RequestPseudoTerminal(StringTable.Get(28888), 80, 25);
		}

		/// <summary>
		/// Notifies the remote system that the terminal window has changed its
		/// size to the specified character dimensions.
		/// </summary>
		/// <param name="columns">New width of the terminal in characters.</param>
		/// <param name="rows">New height of the terminal in characters.</param>
		public void SetTerminalSize(
			int columns,
			int rows)
		{
			try
			{
				_session.Log(LogLevel.Debug, StringTable.Get(28870), columns, rows);

				SendMessage(
					new SshChannelRequest(
						_peerId,
						StringTable.Get(28839),
						false,
						SshEncodings.Default,
						new object[] { (uint)columns, (uint)rows, (uint)(columns * 8), (uint)(rows * 16) }));

				// A resize is sent without asking for a reply, so the stored size is updated as
				// soon as the message is sent.
				_terminalWidth = columns;
				_terminalHeight = rows;
			}
			catch (Exception exception)
			{
				_session.OnException(exception);
				throw;
			}
		}

		/// <summary>
		/// Signals the end of outgoing data.
		/// </summary>
		public void SendEof()
		{
			try
			{
				lock (_monitor)
				{
					if (_eofSent || _closeSent)
						return;

					_session.Log(LogLevel.Debug, StringTable.Get(28821));
					SendEofMessage();
				}
			}
			catch (Exception exception)
			{
				_session.OnException(exception);
				throw;
			}
		}

		/// <summary>
		/// Sends a break request of the specified length.
		/// </summary>
		/// <param name="length">Break length.</param>
		public void SendBreak(int length)
		{
			try
			{
				_session.Log(LogLevel.Debug, StringTable.Get(28824), length);
				SendMessage(new SshChannelRequest(_peerId, StringTable.Get(29042), false, SshEncodings.Default, new object[] { (uint)length }));
			}
			catch (Exception exception)
			{
				_session.OnException(exception);
				throw;
			}
		}

		/// <summary>
		/// Starts new remote shell.
		/// </summary>
		public void StartShell()
		{
			_session.Log(LogLevel.Debug, StringTable.Get(29048));
			SendRequest(new SshChannelRequest(_peerId, StringTable.Get(29034), true, SshEncodings.Default, Array.Empty<object>()));
		}

		/// <summary>
		/// Requests the remote system to execute specified command.
		/// </summary>
		/// <param name="commandLine">Command text.</param>
		public void ExecuteCommand(
			string commandLine)
		{
			ExecuteCommand(commandLine, _session.Encoding);
		}

		/// <summary>
		/// Requests the remote system to execute specified command.
		/// </summary>
		/// <param name="commandLine">Command text.</param>
		/// <param name="encoding">Encoding used to convert the text into a sequence of bytes.</param>
		internal void ExecuteCommand(
			string commandLine,
			Encoding encoding)
		{
			_session.Log(LogLevel.Debug, StringTable.Get(29008), commandLine);
			SendRequest(new SshChannelRequest(_peerId, StringTable.Get(29003), true, encoding, new object[] { commandLine }));
		}

		/// <summary>
		/// Starts up the specified subsystem.
		/// </summary>
		/// <param name="subsystem">Subsystem name.</param>
		public void StartSubsystem(string subsystem)
		{
			_session.Log(LogLevel.Debug, StringTable.Get(28982), subsystem);
			SendRequest(new SshChannelRequest(_peerId, StringTable.Get(28970), true, SshEncodings.Default, new object[] { subsystem }));
		}

		/// <summary>
		/// Closes the channel.
		/// </summary>
		/// <remarks>
		/// Sends EOF (if not sent yet) and close messages to the peer.
		/// Errors are logged and not rethrown.
		/// </remarks>
		public void Close()
		{
			try
			{
				bool eofSent;
				bool closeSent;

				lock (_monitor)
				{
					if (_state == SshChannelState.Closed)
						return;

					eofSent = _eofSent;
					closeSent = _closeSent;
					// Setting these flags first makes reads return EOF and stops further writes
					// from the moment Close begins.
					_eofReturned = true;
					_eofSent = true;

					if (!closeSent && _session.IsConnected())
					{
						// Closing with unread data could stall the peer on a full window, so a 16
						// MiB window adjust lets it flush before the close goes out.
						int increment = 16 * 1024 * 1024;
						lock (_localWindowSizeMonitor)
						{
							_localWindowSize += increment;
						}
						SendMessage(new SshWindowAdjustMessage(_peerId, (uint)increment));
					}

					_closeSent = true;
				}

				// Only the first caller to set _closeSent sends EOF and close. The EOF is skipped
				// when one was already sent.
				if (closeSent)
					return;

				if (!eofSent)
					_session.SendMessage(new SshChannelMessage(SshMessageType.ChannelEof, _peerId));

				_session.SendMessage(new SshChannelMessage(SshMessageType.ChannelClose, _peerId));
			}
			catch (Exception exception)
			{
				_session.LogException(LogLevel.Info, exception);
			}
		}

		private bool IsClosed(out object p0, object p1)
		{
			p0 = null;
			return _state == SshChannelState.Closed;
		}

		/// <summary>
		/// Closes the channel and waits until the peer confirms it.
		/// </summary>
		public void CloseAndWait()
		{
			Close();

			int? closeTimeout = _session.Settings.ChannelCloseTimeout;
			int timeout;
			if (closeTimeout.HasValue)
				timeout = closeTimeout.Value > 0 ? closeTimeout.Value : int.MaxValue;
			else
				timeout = Math.Max(_session.Timeout, _defaultTimeout);

			_session.AwaitCondition<object, object>(
				new SshSession.AwaitConditionDelegate<object, object>(IsClosed),
				timeout,
				SshSession.WaitFlags.State,
				null,
				null,
				null);
		}

		/// <summary>
		/// Gets a stream for reading and writing channel data.
		/// </summary>
		public ChannelStream GetStream()
		{
			return new SshChannelStream(this);
		}

		/// <summary>
		/// Gets number of bytes in the receive buffer.
		/// </summary>
		public int BytesAvailable
		{
			get { return _readBuffer.Length; }
		}

		/// <summary>
		/// Returns number of bytes available for reading.
		/// </summary>
		public int GetAvailable()
		{
			int available = PollImpl(0, PollMode.Read);
			// The -1 that marks a closed channel is reported as 0 bytes available.
			if (available >= 0)
				return available;

			return 0;
		}

		private int PollImpl(int microSeconds, PollMode mode)
		{
			try
			{
				int available = _readBuffer.Length;
				if (available > 0)
					return available;

				// Poll takes microseconds but the wait takes milliseconds, so a value under 1000
				// becomes an immediate check.
				return WaitForData(microSeconds / 1000);
			}
			catch (Exception exception)
			{
				_session.OnException(exception);
				throw;
			}
		}

		/// <summary>
		/// Polls the channel to see if some data or EOF is available.
		/// </summary>
		/// <param name="microSeconds">Time in microseconds to wait.</param>
		/// <param name="mode">Poll mode.</param>
		/// <returns><b>True</b> if data or EOF is available.</returns>
		public bool Poll(int microSeconds, PollMode mode)
		{
			return PollImpl(microSeconds, mode) != 0;
		}

		internal void EnableEagerWindowAdjust()
		{
			_eagerWindowAdjust = true;
		}

		/// <summary>
		/// In eager mode the window is topped up once it falls below half the buffer capacity.
		/// Otherwise it waits until the window falls below a quarter and the buffered unread data
		/// is also below a quarter, so a slow reader is not sent more data.
		/// </summary>
		private bool ShouldAdjustWindow()
		{
			if (_eagerWindowAdjust)
				return _localWindowSize < _readBuffer.Capacity / 2;

			int threshold = _readBuffer.Capacity / 4;
			if (_localWindowSize < threshold)
				return _readBuffer.Length < threshold;

			return false;
		}

		/// <summary>
		/// Enlarges the local window if it got too small.
		/// </summary>
		private void AdjustWindow()
		{
			int window = 0;
			int increment = 0;

			lock (_localWindowSizeMonitor)
			{
				if (ShouldAdjustWindow())
				{
					// The new window equals the free buffer space, so the peer can never send more
					// than the buffer can hold. For example, with 65536 bytes free and a window of
					// 10000, the increment is 55536.
					increment = _readBuffer.Free - _localWindowSize;
					_localWindowSize += increment;
					window = _localWindowSize;
				}
			}

			// A zero or negative increment means the buffer is too full to enlarge the window, so
			// no message is sent.
			if (increment <= 0)
				return;

			_session.Log(LogLevel.Debug, StringTable.Get(28956), window - increment, window);

			lock (_monitor)
			{
				if (_closeSent)
					return;

				SendMessage(new SshWindowAdjustMessage(_peerId, (uint)increment));
			}
		}

		/// <summary>
		/// Wait predicate for ReadImpl: true on close, when the window needs adjusting (so the
		/// reader can send the adjust and avoid a deadlock with a stalled peer), or when data is
		/// buffered.
		/// </summary>
		private bool CheckReadable(out object p0, object p1)
		{
			p0 = null;

			if (_closeSent)
				return true;

			if (_state == SshChannelState.Closed)
				return true;

			lock (_localWindowSizeMonitor)
			{
				if (ShouldAdjustWindow())
					return true;
			}

			return _readBuffer.Length != 0;
		}

		/// <summary>
		/// Reads data from the channel.
		/// </summary>
		/// <param name="buffer">A buffer to store read data to.</param>
		/// <param name="offset">An offset in the buffer to store the read data to.</param>
		/// <param name="count">A number of bytes to read.</param>
		/// <returns>The number of bytes read or 0 on EOF.</returns>
		public int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				return ReadImpl(buffer, offset, count);
			}
			catch (Exception ex)
			{
				_session.OnException(ex);
				throw;
			}
		}

		/// <summary>
		/// Internal version of <see cref="Read(byte[],int,int)"/>.
		/// </summary>
		internal int ReadImpl(byte[] buffer, int offset, int count)
		{
			SshChannelState state = _state;
			if (state != SshChannelState.Open && state != SshChannelState.Closed)
				throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(29164));

			if (count == 0)
				return 0;

			if (_eofReturned)
				return 0;

			lock (_readMonitor)
			{
				int read = _readBuffer.Read(buffer, offset, count);
				offset += read;
				count -= read;

				// The wait runs only when the buffer was empty. After the wait, a read that
				// returns nothing on a closed channel marks EOF, so later reads return 0 at once.
				if (read == 0)
				{
					AwaitCondition<object, object>(CheckReadable, null);

					int more = _readBuffer.Read(buffer, offset, count);
					if (more == 0 && _state == SshChannelState.Closed)
						_eofReturned = true;

					read += more;
				}

				// The window is adjusted after every read, because reading frees buffer space.
				AdjustWindow();
				return read;
			}
		}

		/// <summary>
		/// Wait predicate for WriteImpl: true once the peer's window holds at least the minimum
		/// bytes, or once the channel is closed so the writer stops waiting and fails on the send
		/// check.
		/// </summary>
		private bool CheckRemoteWindow(out object p0, int minimum)
		{
			p0 = null;

			if (_closeSent)
				return true;

			if (_state == SshChannelState.Closed)
				return true;

			lock (_remoteWindowSizeMonitor)
			{
				if ((long)_remoteWindowSize < minimum)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Writes the specified bytes onto the channel.
		/// </summary>
		/// <param name="buffer">Bytes to write.</param>
		/// <param name="offset">Byte index in the buffer at which to begin writing.</param>
		/// <param name="count">Number of bytes to write.</param>
		/// <returns>Number of bytes written.</returns>
		public int Write(
			byte[] buffer,
			int offset,
			int count)
		{
			try
			{
				return WriteImpl(buffer, offset, count);
			}
			catch (Exception e)
			{
				_session.OnException(e);
				throw;
			}
		}

		/// <summary>
		/// Internal version of <see cref="Write(byte[],int,int)"/>.
		/// </summary>
		/// <remarks>
		/// Blocks until all data are sent, waiting for the peer to enlarge its window when necessary.
		/// </remarks>
		internal int WriteImpl(byte[] buffer, int offset, int count)
		{
			SshChannelState state = _state;
			if (state != SshChannelState.Open)
			{
				if (state == SshChannelState.Closed)
					throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(28605));

				throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(29164));
			}

			if (count == 0)
			{
				if (!_session.IsActive)
					throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(28605));

				return 0;
			}

			int total = count;
			while (count > 0)
			{
				uint window;
				lock (_remoteWindowSizeMonitor)
				{
					window = _remoteWindowSize;
				}

				if (window == 0)
				{
					_session.Log(LogLevel.Debug, StringTable.Get(29122));
					AwaitCondition<object, int>(CheckRemoteWindow, 1);

					lock (_remoteWindowSizeMonitor)
					{
						window = _remoteWindowSize;
					}
				}

				// Each data packet is capped by the negotiated packet size and by the peer's
				// current window. For example, with 100000 bytes left, a 32768 packet limit and a
				// 20000 byte window, 20000 bytes go now and the loop waits for a window adjust
				// before sending more.
				int send = Math.Min(count, _remoteMaxPacketSize);
				send = (int)Math.Min((uint)send, window);

				try
				{
					lock (_monitor)
					{
						// An EOF or close already sent forbids more data, so the check runs under
						// the same lock that guards sending EOF and close.
						if (_closeSent || _eofSent)
							throw new SshException(SshExceptionStatus.OperationFailure, StringTable.Get(28605));

						_session.SendMessage(new SshChannelDataMessage(_peerId, buffer, offset, send));
					}
				}
				catch (SshException)
				{
					// A failed send after the session has dropped leaves the channel closed, so
					// later calls report a closed channel instead of waiting.
					if (_session.State == SshSessionState.Disconnected)
						_state = SshChannelState.Closed;
					throw;
				}

				// The window shrinks only after the packet is out. A window adjust that arrives
				// meanwhile has already been added, so subtracting here keeps the count exact.
				lock (_remoteWindowSizeMonitor)
				{
					_remoteWindowSize -= (uint)send;
				}

				offset += send;
				count -= send;
			}

			return total;
		}

		/// <summary>
		/// Returns a string representation of the channel.
		/// </summary>
		/// <returns>A string representation of the channel.</returns>
		public override string ToString()
		{
			return _localId.ToString();
		}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		/// <remarks>
		/// <see cref="Close"/> is called.
		/// </remarks>
		public void Dispose()
		{
			Close();
			GC.SuppressFinalize(this);
		}

		private void OnThreadPoolJob(object state)
		{
			FireEventsFromQueue();
		}

		enum FTPMessageCodes
		{
			NONE = 0,
			OPEN = 2
		}
	}
}
