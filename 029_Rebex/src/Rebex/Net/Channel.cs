using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using SshDisconnectReason = global::Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	/// <summary>
	/// SSH channel.
	/// </summary>
	public class Channel : IDisposable
	{
		internal const int windowMarginSize = 1024 * 128;

		/// <summary>
		/// Minimum channel close wait timeout in miliseconds.
		/// </summary>
		private const int ChannelCloseWaitTimeout = 10000;

		/// <summary>Session.</summary>
		private SshSession session;

		/// <summary>Local SSH channel ID.</summary>
		private uint channel;

		/// <summary>Remote SSH channel ID.</summary>
		private uint remoteChannel;

		/// <summary>Encoding used for byte-oriented operations.</summary>
		private Encoding encoding;

		/// <summary>Channel type.</summary>
		private ChannelType type;

		/// <summary>Remaining input window size (bytes).</summary>
		private int inputWindow;

		/// <summary>Maximum packet size accepted by this side.</summary>
		private readonly int maxPacketSize;

		/// <summary>Remaining output window size (bytes).</summary>
		private uint outputWindow;

		/// <summary>Maximum size of block to send.</summary>
		private int maxBlockSizeOut;

		/// <summary>Flow control flag.</summary>
		private bool flowControl;

		/// <summary>Close sent flag.</summary>
		private bool closeSent;

		/// <summary>EOF sent flag.</summary>
		private bool eofSent;

		/// <summary>Channel state.</summary>
		private SshChannelState state;

		/// <summary>Exit status reported by the remote side.</summary>
		private SshExitStatus exitStatus;

		/// <summary>Result of the latest request.</summary>
		private SshRequestResult requestResult;

		/// <summary>Error received when opening the channel.</summary>
		private SshException openError;

		/// <summary>End of input flag.</summary>
		private bool inputEnded;

		/// <summary>Internal buffer.</summary>
		private Bufferer buffer;

		/// <summary>Data mode.</summary>
		private SshChannelDataMode dataMode;

		/// <summary>Queue of pending data events.</summary>
		private Queue<SshChannelDataEventArgs> eventQueue;

		/// <summary>Terminal width (columns).</summary>
		private int terminalWidth;

		/// <summary>Terminal height (rows).</summary>
		private int terminalHeight;

		/// <summary>Flag indicating whether the input window is adjusted early.</summary>
		private bool eagerWindowAdjust;

		/// <summary>Flag indicating whether a pool callback is dispatching queued events.</summary>
		private bool eventWorkerActive;

		// Provide simple object for locking.
		private object internalLock = new object();	// main lock
		private object outputLock = new object();   // lock used for output window
		private object inputLock = new object();    // lock used when reading from buffer
		private object inputWindowLock = new object();  // lock used for input window

		/// <summary>
		/// Gets or sets the encoding used for byte-oriented operations.
		/// </summary>
		internal Encoding Encoding
		{
			get { return this.encoding; }
			set { this.encoding = value; }
		}

		/// <summary>
		/// Gets the session.
		/// </summary>
		internal SshSession Session
		{
			get { return this.session; }
		}

		/// <summary>
		/// Gets a local channel identifier.
		/// </summary>
		internal int Id
		{
			get { return (int)this.channel; }
		}

		/// <summary>
		/// Gets a remote channel identifier.
		/// </summary>
		internal uint RemoteChannel
		{
			get { return this.remoteChannel; }
		}

		/// <summary>
		/// Gets a channel type.
		/// </summary>
		/// <value>Channel type.</value>
		public ChannelType ChannelType
		{
			get { return this.type; }
		}

		/// <summary>
		/// Gets the remaining input window size.
		/// </summary>
		internal int InputWindow
		{
			get { return this.inputWindow; }
		}

		/// <summary>
		/// Gets the maximum packet size accepted by this side.
		/// </summary>
		internal int MaxPacketSize
		{
			get { return this.maxPacketSize; }
		}

		/// <summary>
		/// Gets the channel state.
		/// </summary>
		public SshChannelState State
		{
			get
			{
				if (this.closeSent)
				{
					return SshChannelState.Closed;
				}

				return this.state;
			}
		}

		/// <summary>
		/// Gets the exit status reported by the remote side (or <b>null</b>).
		/// </summary>
		public SshExitStatus ExitStatus
		{
			get { return this.exitStatus; }
		}

		/// <summary>
		/// Gets the error received when opening the channel (or <b>null</b>).
		/// </summary>
		internal SshException OpenError
		{
			get { return this.openError; }
		}

		/// <summary>
		/// Gets or sets the data mode.
		/// </summary>
		public SshChannelDataMode DataMode
		{
			get { return this.dataMode; }
			set { this.dataMode = value; }
		}

		/// <summary>
		/// Occurs when data are received as an event.
		/// </summary>
		public event EventHandler<SshChannelDataEventArgs> DataReceived;

		/// <summary>
		/// Gets the terminal width.
		/// </summary>
		public int TerminalWidth
		{
			get { return this.terminalWidth; }
		}

		/// <summary>
		/// Gets the terminal height.
		/// </summary>
		public int TerminalHeight
		{
			get { return this.terminalHeight; }
		}

		internal Channel(SshSession session, int id, ChannelType type, int windowSize, int maxPacketSize, Encoding encoding)
		{
			this.session = session;
			this.channel = (uint)id;
			this.type = type;
			this.inputWindow = windowSize;
			this.maxPacketSize = maxPacketSize;
			this.buffer = new Bufferer(windowSize);
			this.encoding = encoding;
			this.flowControl = (session.Options & SshOptions.DisableFlowControl) == 0;
			this.eventQueue = new Queue<SshChannelDataEventArgs>();
		}

		/// <summary>
		/// Processes an incoming channel packet.
		/// </summary>
		/// <param name="packet">Packet data.</param>
		/// <param name="offset">Offset of the packet.</param>
		/// <param name="length">Length of the packet.</param>
		internal void ProcessPacket(byte[] packet, int offset, int length)
		{
			SshChannelState currentState = this.state;
			if (currentState == SshChannelState.Opening)
			{
				ProcessOpenResponse(packet, offset, length);
				return;
			}

			// only extended data and requests are accepted unless the channel is open
			if (currentState != SshChannelState.Open)
			{
				switch (packet[offset])
				{
					// Only extended data (95) and channel requests (98) are let through once the
					// channel is no longer open; anything else in that state is a protocol error.
					case 95:
					case 98:
						break;
					default:
						throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format(Strings.Get(5140), packet[offset]));
				}
			}

			switch (packet[offset])
			{
				case 99: // SSH_MSG_CHANNEL_SUCCESS
					this.requestResult = SshRequestResult.Success;
					return;

				case 100: // SSH_MSG_CHANNEL_FAILURE
					this.requestResult = SshRequestResult.Failure;
					return;

				case 94: // SSH_MSG_CHANNEL_DATA
				case 95: // SSH_MSG_CHANNEL_EXTENDED_DATA
					{
						bool extended = packet[offset] == 95;
						int position = 5;
						int dataType;
						if (extended)
						{
							dataType = BitUtil.ReadInt32(packet, offset + position);
							position += 4;
						}
						else
						{
							dataType = 0;
						}

						// The declared data length must fit in what follows the length field. For
						// example, a 100-byte data packet with position 5 allows at most 100 - 5 -
						// 4 = 91 bytes.
						int maxLength = length - position - 4;
						length = BitUtil.ReadInt32(packet, offset + position);
						if (length > maxLength)
						{
							this.session.Log(LogLevel.Error, Strings.Get(2602), maxLength, length);
							throw new SshException(SshDisconnectReason.ProtocolError, Strings.Get(2675));
						}

						lock (this.inputWindowLock)
						{
							// A peer that sends more than the remaining input window breaks flow
							// control, so the session is ended with a protocol error rather than
							// overrunning the buffer.
							if (length > this.inputWindow)
							{
								string message = Strings.Get(2641);
								this.session.Log(LogLevel.Error, message);
								throw new SshException(SshDisconnectReason.ProtocolError, message);
							}

							// The window is charged before the close check, so data that arrives
							// after a local close is still counted but then dropped.
							this.inputWindow -= length;

							if (this.closeSent)
							{
								return;
							}

							// Plain data always goes to the buffer. Extended data is buffered only
							// in MergeExtendedData mode; otherwise it reaches the caller only
							// through the event.
							if (!extended || this.dataMode == SshChannelDataMode.MergeExtendedData)
							{
								this.buffer.Write(packet, offset + position + 4, length);
							}
						}

						// The event is raised outside the input window lock, so a handler that
						// reads or writes on this channel does not run while that lock is held.
						if ((extended || this.dataMode == SshChannelDataMode.AllAsEvents) && this.DataReceived != null)
						{
							RaiseDataReceived(new SshChannelDataEventArgs(dataType, packet, offset + position + 4, length));
						}
						return;
					}

				case 93: // SSH_MSG_CHANNEL_WINDOW_ADJUST
					{
						SshWindowAdjustMessage adjust = new SshWindowAdjustMessage(packet, offset, length, this.encoding);
						uint newWindow;
						lock (this.outputLock)
						{
							uint oldWindow = this.outputWindow;
							// The window is unsigned, so a sum that wraps past uint.MaxValue comes
							// out smaller than the old value and is rejected here.
							this.outputWindow += adjust.BytesToAdd;
							if (this.outputWindow < oldWindow)
							{
								throw new SshException(SshDisconnectReason.ProtocolError, Strings.Get(2948));
							}

							newWindow = this.outputWindow;
						}

						this.session.Log(LogLevel.Debug, Strings.Get(2965), newWindow - adjust.BytesToAdd, newWindow, this.channel);
						return;
					}

				case 97: // SSH_MSG_CHANNEL_CLOSE
					lock (this.internalLock)
					{
						// Close is answered only once. If close was already sent from this side,
						// the remote close just completes the shutdown.
						if (!this.closeSent)
						{
							this.closeSent = true;
							this.session.Send(new SshChannelMessage(SshMessageType.Close, this.remoteChannel));
						}

						this.state = SshChannelState.Closed;
						this.session.UnregisterChannel(this);
					}

					this.session.Log(LogLevel.Debug, Strings.Get(3028), this.channel);

					if (this.DataReceived != null && this.dataMode == SshChannelDataMode.AllAsEvents)
					{
						// An empty data event tells event-mode consumers that no more data will
						// come.
						RaiseDataReceived(new SshChannelDataEventArgs(0, new byte[0], 0, 0));
					}
					return;

				case 98: // SSH_MSG_CHANNEL_REQUEST
					ProcessRequest(packet, offset, length);
					return;

				case 96: // SSH_MSG_CHANNEL_EOF
					lock (this.internalLock)
					{
						// On remote EOF this side sends its own EOF and then CLOSE, so a channel
						// that the peer ends is fully torn down from here.
						if (!this.closeSent)
						{
							this.closeSent = true;
							// SendEofCore runs while internalLock is held and closeSent is already
							// true, so its own guard returns without sending EOF.
							SendEofCore();
							this.session.Send(new SshChannelMessage(SshMessageType.Close, this.remoteChannel));
						}
					}

					this.session.Log(LogLevel.Debug, Strings.Get(2866), this.channel);

					if (this.DataReceived != null && this.dataMode == SshChannelDataMode.AllAsEvents)
					{
						RaiseDataReceived(new SshChannelDataEventArgs(0, new byte[0], 0, 0));
					}
					return;

				default:
					throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format(Strings.Get(2926), packet[offset]));
			}
		}

		/// <summary>
		/// Invokes the event handler for all queued events.
		/// </summary>
		private void DispatchEvents()
		{
			EventHandler<SshChannelDataEventArgs> handler = this.DataReceived;
			if (handler == null)
			{
				return;
			}

			while (true)
			{
				SshChannelDataEventArgs e;
				lock (this.eventQueue)
				{
					if (this.eventQueue.Count == 0)
					{
						this.eventWorkerActive = false;
						return;
					}

					e = this.eventQueue.Dequeue();
				}

				try
				{
					// A handler exception is logged and swallowed so one faulty handler cannot
					// stop the later queued events or the packet loop.
					handler(this, e);
				}
				catch (Exception ex)
				{
					this.session.Log(LogLevel.Error, Strings.Get(2934), ex);
				}
			}
		}

		/// <summary>
		/// Queues a data event and dispatches it.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		private void RaiseDataReceived(SshChannelDataEventArgs e)
		{
			// In the synchronous modes each event is queued and dispatched at once on the
			// receiving thread, which keeps the events in order.
			if (this.dataMode != SshChannelDataMode.ThreadPoolEvents)
			{
				lock (this.eventQueue)
				{
					this.eventQueue.Enqueue(e);
				}

				DispatchEvents();
				return;
			}

			lock (this.eventQueue)
			{
				this.eventQueue.Enqueue(e);
				// If a pool callback is still draining the queue, it will pick up this event too,
				// so only one worker is scheduled at a time.
				if (this.eventWorkerActive)
				{
					return;
				}

				this.eventWorkerActive = true;
			}

			if (!ThreadPoolHelper.QueueUserWorkItem(new WaitCallback(DispatchEventsCallback)))
			{
				lock (this.eventQueue)
				{
					this.eventWorkerActive = false;
				}

				throw new InvalidOperationException(Strings.Get(2215));
			}
		}

		/// <summary>
		/// Processes an incoming channel request.
		/// </summary>
		private void ProcessRequest(byte[] packet, int offset, int length)
		{
			SshChannelRequestMessage request = new SshChannelRequestMessage(packet, offset, length, this.encoding);
			string requestType = request.RequestType;

			// Both exit-status request types fill the same SshExitStatus object. That object is
			// created once and reused when later reports arrive.
			if (requestType == Strings.Get(5387) || requestType == Strings.Get(5407))
			{
				if (this.exitStatus == null)
				{
					this.exitStatus = new SshExitStatus();
				}

				request.ReadExitStatus(this.exitStatus);
				return;
			}

			// Other requests from the peer are refused, but only when a reply is asked for and the
			// channel is still open.
			if (!this.closeSent && request.WantReply)
			{
				SendMessage(new SshChannelMessage(SshMessageType.Failure, this.remoteChannel));
			}
		}

		/// <summary>
		/// Gets a description of an open failure reason code.
		/// </summary>
		private static string GetOpenFailureReason(uint reasonCode)
		{
			switch (reasonCode)
			{
				case 1:
					return Strings.Get(2183);
				case 2:
					return Strings.Get(2283);
				case 3:
					return Strings.Get(2298);
				case 4:
					return Strings.Get(2247);
				default:
					return Strings.Get(2257);
			}
		}

		/// <summary>
		/// Accepts a channel open request from the remote side.
		/// </summary>
		/// <param name="request">Open request.</param>
		/// <returns>Open confirmation message.</returns>
		internal SshChannelOpenConfirmationMessage AcceptOpen(SshChannelOpenMessage request)
		{
			this.remoteChannel = request.SenderChannel;
			this.outputWindow = request.InitialWindowSize;
			// The block size out is the smaller of this side's and the peer's maximum packet size,
			// so no data message goes over either limit.
			this.maxBlockSizeOut = (int)Math.Min((uint)this.maxPacketSize, request.MaximumPacketSize);
			this.state = SshChannelState.Open;
			return new SshChannelOpenConfirmationMessage(this.remoteChannel, this.channel, (uint)this.inputWindow, (uint)this.maxBlockSizeOut);
		}

		/// <summary>
		/// Sends EOF unless EOF or CLOSE has already been sent.
		/// </summary>
		internal void SendEofCore()
		{
			lock (this.internalLock)
			{
				if (this.eofSent || this.closeSent)
				{
					return;
				}

				this.eofSent = true;
				this.session.Send(new SshChannelMessage(SshMessageType.Eof, this.remoteChannel));
			}
		}

		/// <summary>
		/// Processes a response to the channel open request.
		/// </summary>
		private void ProcessOpenResponse(byte[] packet, int offset, int length)
		{
			switch (packet[offset])
			{
				case 91: // SSH_MSG_CHANNEL_OPEN_CONFIRMATION
					{
						SshChannelOpenConfirmationMessage confirmation = new SshChannelOpenConfirmationMessage(packet, offset, length, this.encoding);
						this.remoteChannel = confirmation.SenderChannel;
						this.outputWindow = confirmation.InitialWindowSize;
						this.maxBlockSizeOut = Math.Min(this.maxPacketSize, confirmation.MaximumPacketSize);
						this.state = SshChannelState.Open;
						return;
					}

				case 92: // SSH_MSG_CHANNEL_OPEN_FAILURE
					{
						SshChannelOpenFailureMessage failure = new SshChannelOpenFailureMessage(packet, offset, length, this.encoding);
						this.session.UnregisterChannel(this);
						this.state = SshChannelState.Closed;

						string reason = GetOpenFailureReason(failure.ReasonCode);
						string description = failure.Description;
						// The peer's description gets a capital first letter and loses trailing
						// periods so it fits into the formatted message; an empty description is
						// left as it is.
						if (description.Length > 0)
						{
							description = description[0].ToString().ToUpper(CultureInfo.InvariantCulture) + description.Substring(1);
							description = description.TrimEnd('.');
						}

						// An open failure is stored rather than thrown, so the code waiting on the
						// open can pick it up through OpenError.
						this.openError = new SshException(SshExceptionStatus.ConnectionClosed, StringUtil.Format(Strings.Get(2080), reason, description));
						return;
					}

				default:
					// An unexpected reply while opening unregisters the channel and closes it
					// before throwing, so the session does not keep routing packets to it.
					this.session.UnregisterChannel(this);
					this.state = SshChannelState.Closed;
					throw new SshException(SshDisconnectReason.ProtocolError, StringUtil.Format(Strings.Get(2926), packet[offset]));
			}
		}

		/// <summary>
		/// Wait condition: data available or channel closed.
		/// </summary>
		private bool IsDataAvailable(out int available, object state)
		{
			if (this.closeSent || this.state == SshChannelState.Closed)
			{
				// -1 marks a closed channel and stops the wait. A result of 0 keeps the wait
				// going.
				available = -1;
			}
			else
			{
				available = this.buffer.Available;
			}

			return available != 0;
		}

		/// <summary>
		/// Waits for incoming data.
		/// </summary>
		/// <param name="timeout">Timeout.</param>
		/// <returns>Number of available bytes, or -1 if the channel is closed.</returns>
		internal int WaitForData(int timeout)
		{
			try
			{
				return this.session.WaitFor<int, object>(new SshSession.WaitCondition<int, object>(IsDataAvailable), timeout, SshSession.WaitOptions.ProcessPackets | SshSession.WaitOptions.ReturnOnTimeout, null, 0, -1);
			}
			finally
			{
				// If the session dropped during the wait, the channel is marked closed so later
				// calls fail fast instead of waiting again.
				if (this.session.State == SshSessionState.Disconnected)
				{
					this.state = SshChannelState.Closed;
				}
			}
		}

		/// <summary>
		/// Waits until the condition is met.
		/// </summary>
		private T WaitUntil<T, S>(SshSession.WaitCondition<T, S> condition, S state)
		{
			try
			{
				return this.session.Wait<T, S>(condition, state);
			}
			finally
			{
				if (this.session.State == SshSessionState.Disconnected)
				{
					this.state = SshChannelState.Closed;
				}
			}
		}

		/// <summary>
		/// Sends a message unless the channel has been closed.
		/// </summary>
		private void SendMessage(SshMessage message)
		{
			lock (this.internalLock)
			{
				if (this.closeSent)
				{
					throw new SshException(SshExceptionStatus.ConnectionClosed, Strings.Get(2055));
				}

				this.session.Send(message);
			}
		}

		/// <summary>
		/// Wait condition: request result received or channel closed.
		/// </summary>
		private bool GetRequestResult(out SshRequestResult result, object state)
		{
			result = this.requestResult;
			if (result != SshRequestResult.Pending)
			{
				return true;
			}

			if (this.state == SshChannelState.Closed || this.closeSent)
			{
				result = SshRequestResult.Closed;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Sends a request and waits for its result.
		/// </summary>
		private void SendRequest(SshChannelRequestMessage request)
		{
			try
			{
				// The result is reset before sending, so a SUCCESS or FAILURE from an earlier
				// request cannot satisfy this wait. Only one request may be in flight at a time.
				this.requestResult = SshRequestResult.Pending;
				SendMessage(request);
				SshRequestResult result = WaitUntil<SshRequestResult, object>(new SshSession.WaitCondition<SshRequestResult, object>(GetRequestResult), null);

				switch (result)
				{
					case SshRequestResult.Closed:
						throw new SshException(SshExceptionStatus.ConnectionClosed, Strings.Get(2055));
					case SshRequestResult.Timeout:
						throw new SshException(SshExceptionStatus.Timeout, Strings.Get(2148));
					case SshRequestResult.Success:
						return;
					default:
						// Failure and any other result are reported with the request type, so the
						// caller can tell which request the peer refused.
						throw new SshException(SshExceptionStatus.ConnectionClosed, StringUtil.Format(Strings.Get(2469), request.RequestType));
				}
			}
			catch (Exception ex)
			{
				this.session.HandleException(ex);
				throw;
			}
		}

		/// <summary>
		/// Requests a pseudo terminal.
		/// </summary>
		/// <param name="terminalType">Terminal type.</param>
		/// <param name="columns">Number of columns.</param>
		/// <param name="rows">Number of rows.</param>
		public void RequestPseudoTerminal(string terminalType, int columns, int rows)
		{
			RequestPseudoTerminal(terminalType, columns, rows, default(bool?));
		}

		/// <summary>
		/// Requests a pseudo terminal.
		/// </summary>
		/// <param name="terminalType">Terminal type.</param>
		/// <param name="columns">Number of columns.</param>
		/// <param name="rows">Number of rows.</param>
		/// <param name="mode">Optional terminal mode.</param>
		internal void RequestPseudoTerminal(string terminalType, int columns, int rows, bool? mode)
		{
			this.session.Log(LogLevel.Debug, Strings.Get(2443), terminalType, columns, rows);

			string modes = string.Empty;
			if (mode.HasValue)
			{
				// The optional mode is encoded into the modes string, and a terminator is appended
				// only when at least one mode is present.
				modes = modes + Strings.Get(2558) + (mode.Value ? Strings.Get(2549) : Strings.Get(2552));
			}

			if (modes.Length > 0)
			{
				modes += Strings.Get(2546);
			}

			// Pixel sizes are derived at 8x16 per cell. For example, 80x25 gives 640x400. Width
			// and height are stored only after the peer accepts.
			SendRequest(new SshChannelRequestMessage(this.remoteChannel, Strings.Get(2508), true, EncodingHelper.Default, new object[] { terminalType, (uint)columns, (uint)rows, (uint)(columns * 8), (uint)(rows * 16), modes }));
			this.terminalWidth = columns;
			this.terminalHeight = rows;
		}

		/// <summary>
		/// Sets an environment variable.
		/// </summary>
		/// <param name="name">Variable name.</param>
		/// <param name="value">Variable value.</param>
		public void SetEnvironmentVariable(string name, string value)
		{
			this.session.Log(LogLevel.Debug, Strings.Get(2500), name);
			SendRequest(new SshChannelRequestMessage(this.remoteChannel, Strings.Get(2336), true, EncodingHelper.Default, new object[] { name, value }));
		}

		/// <summary>
		/// Requests a pseudo terminal with default size of 80x25.
		/// </summary>
		public void RequestPseudoTerminal()
		{
			RequestPseudoTerminal(Strings.Get(2364), 80, 25);
		}

		/// <summary>
		/// Changes the terminal size.
		/// </summary>
		/// <param name="columns">Number of columns.</param>
		/// <param name="rows">Number of rows.</param>
		public void SetTerminalSize(int columns, int rows)
		{
			try
			{
				this.session.Log(LogLevel.Debug, Strings.Get(2362), columns, rows);
				// The resize request asks for no reply, so the stored size is updated as soon as
				// the message is sent.
				SendMessage(new SshChannelRequestMessage(this.remoteChannel, Strings.Get(2329), false, EncodingHelper.Default, new object[] { (uint)columns, (uint)rows, (uint)(columns * 8), (uint)(rows * 16) }));
				this.terminalWidth = columns;
				this.terminalHeight = rows;
			}
			catch (Exception ex)
			{
				this.session.HandleException(ex);
				throw;
			}
		}

		/// <summary>
		/// Sends an end-of-data notice to the remote side.
		/// </summary>
		public void SendEof()
		{
			try
			{
				lock (this.internalLock)
				{
					// The check is repeated here so that nothing is logged when EOF would not be
					// sent. SendEofCore checks again under the same lock.
					if (this.eofSent || this.closeSent)
					{
						return;
					}

					this.session.Log(LogLevel.Debug, Strings.Get(2415));
					SendEofCore();
				}
			}
			catch (Exception ex)
			{
				this.session.HandleException(ex);
				throw;
			}
		}

		/// <summary>
		/// Sends a break request.
		/// </summary>
		/// <param name="length">Break length.</param>
		public void SendBreak(int length)
		{
			try
			{
				this.session.Log(LogLevel.Debug, Strings.Get(2428), length);
				SendMessage(new SshChannelRequestMessage(this.remoteChannel, Strings.Get(2374), false, EncodingHelper.Default, new object[] { (uint)length }));
			}
			catch (Exception ex)
			{
				this.session.HandleException(ex);
				throw;
			}
		}

		/// <summary>
		/// Starts a shell.
		/// </summary>
		public void StartShell()
		{
			this.session.Log(LogLevel.Debug, Strings.Get(2396));
			SendRequest(new SshChannelRequestMessage(this.remoteChannel, Strings.Get(3758), true, EncodingHelper.Default, Array.Empty<object>()));
		}

		/// <summary>
		/// Executes a command.
		/// </summary>
		/// <param name="command">Command.</param>
		public void ExecuteCommand(string command)
		{
			ExecuteCommand(command, this.session.Encoding);
		}

		/// <summary>
		/// Executes a command.
		/// </summary>
		/// <param name="command">Command.</param>
		/// <param name="commandEncoding">Encoding of the command.</param>
		internal void ExecuteCommand(string command, Encoding commandEncoding)
		{
			this.session.Log(LogLevel.Debug, Strings.Get(3748), command);
			SendRequest(new SshChannelRequestMessage(this.remoteChannel, Strings.Get(3725), true, commandEncoding, new object[] { command }));
		}

		/// <summary>
		/// Starts a subsystem.
		/// </summary>
		/// <param name="subsystem">Subsystem name.</param>
		public void StartSubsystem(string subsystem)
		{
			this.session.Log(LogLevel.Debug, Strings.Get(3722), subsystem);
			SendRequest(new SshChannelRequestMessage(this.remoteChannel, Strings.Get(3822), true, EncodingHelper.Default, new object[] { subsystem }));
		}

		/// <summary>
		/// Closes the channel.
		/// </summary>
		public void Close()
		{
			try
			{
				bool wasEofSent;
				bool wasCloseSent;
				lock (this.internalLock)
				{
					if (this.state == SshChannelState.Closed)
					{
						return;
					}

					wasEofSent = this.eofSent;
					wasCloseSent = this.closeSent;
					this.inputEnded = true;
					// Setting eofSent and inputEnded early makes later sends fail and later reads
					// return 0 right away.
					this.eofSent = true;

					// Before closing, a large window adjustment is sent so the peer is not stuck
					// waiting for window space and can reach its own CLOSE. It is skipped if close
					// was already sent or the session cannot send.
					if (!wasCloseSent && this.session.CanSend())
					{
						int adjustment = 16777216;
						lock (this.inputWindowLock)
						{
							this.inputWindow += adjustment;
						}

						SendMessage(new SshWindowAdjustMessage(this.remoteChannel, (uint)adjustment));
					}

					this.closeSent = true;
				}

				// EOF and CLOSE are sent after the lock is released, using the flags captured
				// inside it. This way only one caller sends them.
				if (!wasCloseSent)
				{
					if (!wasEofSent)
					{
						this.session.Send(new SshChannelMessage(SshMessageType.Eof, this.remoteChannel));
					}

					this.session.Send(new SshChannelMessage(SshMessageType.Close, this.remoteChannel));
				}
			}
			catch (Exception ex)
			{
				// Close never throws. Errors are only logged, because Dispose calls it as well.
				this.session.Log(LogLevel.Info, ex);
			}
		}

		/// <summary>
		/// Wait condition: channel closed.
		/// </summary>
		private bool IsClosed(out object value, object state)
		{
			value = null;
			return this.state == SshChannelState.Closed;
		}

		/// <summary>
		/// Closes the channel and waits until the remote side closes it as well.
		/// </summary>
		public void CloseAndWait()
		{
			Close();

			int? closeTimeout = this.session.Settings.ChannelCloseTimeout;
			int timeout;
			if (closeTimeout.HasValue)
			{
				// A configured timeout of zero or less means waiting without limit. When none is
				// set, the wait is at least ChannelCloseWaitTimeout.
				timeout = closeTimeout.Value > 0 ? closeTimeout.Value : int.MaxValue;
			}
			else
			{
				timeout = Math.Max(this.session.Timeout, ChannelCloseWaitTimeout);
			}

			this.session.WaitFor<object, object>(new SshSession.WaitCondition<object, object>(IsClosed), timeout, SshSession.WaitOptions.ProcessPackets, null, null, null);
		}

		/// <summary>
		/// Gets a stream for this channel.
		/// </summary>
		/// <returns>Channel stream.</returns>
		public ISshStream GetStream()
		{
			return new SshChannelStream(this);
		}

		/// <summary>
		/// Gets the number of bytes available in the internal buffer.
		/// </summary>
		public int Available
		{
			get { return this.buffer.Available; }
		}

		/// <summary>
		/// Returns the number of bytes that are ready to be received without waiting.
		/// </summary>
		/// <returns>Number of bytes.</returns>
		public int Poll()
		{
			int available = PollCore(0, ChannelPollMode.Read);
			if (available >= 0)
			{
				return available;
			}

			return 0;
		}

		private int PollCore(int microSeconds, ChannelPollMode mode)
		{
			try
			{
				int available = this.buffer.Available;
				if (available > 0)
				{
					return available;
				}

				// Poll takes microseconds while the wait takes milliseconds. For example, 1500 µs
				// waits 1 ms, and anything under 1000 µs does not wait.
				return WaitForData(microSeconds / 1000);
			}
			catch (Exception ex)
			{
				this.session.HandleException(ex);
				throw;
			}
		}

		/// <summary>
		/// Determines the status of the channel.
		/// </summary>
		/// <param name="microSeconds">Time to wait in microseconds.</param>
		/// <param name="mode">Poll mode.</param>
		/// <returns><b>true</b> if data are available or the channel is closed.</returns>
		public bool Poll(int microSeconds, ChannelPollMode mode)
		{
			return PollCore(microSeconds, mode) != 0;
		}

		/// <summary>
		/// Enables early adjustment of the input window.
		/// </summary>
		internal void EnableEagerWindowAdjust()
		{
			this.eagerWindowAdjust = true;
		}

		private bool NeedsWindowAdjust()
		{
			if (this.eagerWindowAdjust)
			{
				// In eager mode the window is refilled as soon as it drops below half the buffer
				// capacity.
				int half = this.buffer.Capacity / 2;
				return this.inputWindow < half;
			}

			int quarter = this.buffer.Capacity / 4;
			if (this.inputWindow < quarter)
			{
				// Otherwise the window is refilled only when both the window and the unread data
				// are below a quarter of capacity, so a reader that falls behind is not sent more
				// data.
				return this.buffer.Available < quarter;
			}

			return false;
		}

		/// <summary>
		/// Enlarges the input window if needed.
		/// </summary>
		private void AdjustInputWindow()
		{
			int newWindow = 0;
			int adjustment = 0;

			lock (this.inputWindowLock)
			{
				if (NeedsWindowAdjust())
				{
					// The window is raised to the buffer's free space, so the peer can never send
					// more than the buffer can hold.
					adjustment = this.buffer.FreeSpace - this.inputWindow;
					this.inputWindow += adjustment;
					newWindow = this.inputWindow;
				}
			}

			if (adjustment <= 0)
			{
				return;
			}

			this.session.Log(LogLevel.Debug, Strings.Get(3808), newWindow - adjustment, newWindow, this.channel);

			lock (this.internalLock)
			{
				// The adjustment is still counted locally but not sent after close, because
				// SendMessage would throw on a closed channel.
				if (this.closeSent)
				{
					return;
				}

				SendMessage(new SshWindowAdjustMessage(this.remoteChannel, (uint)adjustment));
			}
		}

		/// <summary>
		/// Wait condition: data can be read, window should be adjusted or channel closed.
		/// </summary>
		private bool IsReadReady(out object value, object state)
		{
			value = null;

			if (this.closeSent || this.state == SshChannelState.Closed)
			{
				return true;
			}

			lock (this.inputWindowLock)
			{
				if (NeedsWindowAdjust())
				{
					return true;
				}
			}

			return this.buffer.Available != 0;
		}

		/// <summary>
		/// Receives data from the channel.
		/// </summary>
		/// <param name="data">Buffer to store the data.</param>
		/// <param name="offset">Offset in the buffer.</param>
		/// <param name="count">Maximum number of bytes to receive.</param>
		/// <returns>Number of bytes received.</returns>
		public int Receive(byte[] data, int offset, int count)
		{
			try
			{
				return ReceiveCore(data, offset, count);
			}
			catch (Exception ex)
			{
				this.session.HandleException(ex);
				throw;
			}
		}

		internal int ReceiveCore(byte[] data, int offset, int count)
		{
			SshChannelState currentState = this.state;
			if (currentState != SshChannelState.Open && currentState != SshChannelState.Closed)
			{
				throw new SshException(SshExceptionStatus.ConnectionClosed, Strings.Get(3622));
			}

			if (count == 0)
			{
				return 0;
			}

			// Once input has ended every read returns 0, as at the end of a stream.
			if (this.inputEnded)
			{
				return 0;
			}

			lock (this.inputLock)
			{
				int read = this.buffer.Read(data, offset, count);
				offset += read;
				count -= read;

				while (read == 0)
				{
					// The wait also ends when a window adjustment is due. Without that, a full
					// window with an empty buffer would leave both sides waiting forever.
					WaitUntil<object, object>(new SshSession.WaitCondition<object, object>(IsReadReady), null);

					int more = this.buffer.Read(data, offset, count);
					// End of input is recorded only when the channel is closed and the buffer is
					// drained, so data buffered before the close can still be read.
					if (more == 0 && this.state == SshChannelState.Closed)
					{
						this.inputEnded = true;
					}

					read += more;
					if (read == 0)
					{
						if (this.closeSent || this.state == SshChannelState.Closed)
						{
							break;
						}
						AdjustInputWindow();
					}
				}

				AdjustInputWindow();
				return read;
			}
		}

		/// <summary>
		/// Wait condition: output window holds at least the required number of bytes, or channel closed.
		/// </summary>
		private bool IsOutputWindowOpen(out object value, int required)
		{
			value = null;

			if (this.closeSent || this.state == SshChannelState.Closed)
			{
				return true;
			}

			lock (this.outputLock)
			{
				if ((long)this.outputWindow < required)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Sends data to the channel.
		/// </summary>
		/// <param name="data">Buffer with the data.</param>
		/// <param name="offset">Offset in the buffer.</param>
		/// <param name="count">Number of bytes to send.</param>
		/// <returns>Number of bytes sent.</returns>
		public int Send(byte[] data, int offset, int count)
		{
			try
			{
				return SendCore(data, offset, count);
			}
			catch (Exception ex)
			{
				this.session.HandleException(ex);
				throw;
			}
		}

		internal int SendCore(byte[] data, int offset, int count)
		{
			SshChannelState currentState = this.state;
			if (currentState != SshChannelState.Open)
			{
				if (currentState == SshChannelState.Closed)
				{
					throw new SshException(SshExceptionStatus.ConnectionClosed, Strings.Get(2055));
				}

				throw new SshException(SshExceptionStatus.ConnectionClosed, Strings.Get(3622));
			}

			if (count == 0)
			{
				if (!this.session.Connected)
				{
					throw new SshException(SshExceptionStatus.ConnectionClosed, Strings.Get(2055));
				}

				return 0;
			}

			int total = count;
			while (count > 0)
			{
				uint window;
				lock (this.outputLock)
				{
					window = this.outputWindow;
				}

				if (window == 0u)
				{
					this.session.Log(LogLevel.Debug, Strings.Get(3588));
					// Waiting for at least 1 byte of window is enough, because the block below is
					// cut down to whatever window is there.
					WaitUntil<object, int>(new SshSession.WaitCondition<object, int>(IsOutputWindowOpen), 1);
					lock (this.outputLock)
					{
						window = this.outputWindow;
					}
				}

				int length = Math.Min(count, this.maxBlockSizeOut);
				// Each message is limited both by the negotiated block size and by the current
				// window. For example, with count 50000, block 32768 and window 10000, 10000 bytes
				// go now.
				length = (int)Math.Min((uint)length, window);

				try
				{
					lock (this.internalLock)
					{
						// This check runs under internalLock, so a send cannot slip out after EOF
						// or CLOSE has been sent.
						if (this.closeSent || this.eofSent)
						{
							throw new SshException(SshExceptionStatus.ConnectionClosed, Strings.Get(2055));
						}

						this.session.Send(new SshChannelDataMessage(this.remoteChannel, data, offset, length));
					}
				}
				catch (SshException)
				{
					// A send error caused by a dropped session marks the channel closed, and the
					// error is then passed on.
					if (this.session.State == SshSessionState.Disconnected)
					{
						this.state = SshChannelState.Closed;
					}

					throw;
				}

				lock (this.outputLock)
				{
					// The window is charged only after a successful send. A concurrent adjustment
					// can only make it larger, so it cannot go below zero here.
					this.outputWindow -= (uint)length;
				}

				offset += length;
				count -= length;
			}

			return total;
		}

		public override string ToString()
		{
			return this.channel.ToString();
		}

		public void Dispose()
		{
			Close();
			GC.SuppressFinalize(this);
		}

		private void DispatchEventsCallback(object state)
		{
			DispatchEvents();
		}
	}
}
