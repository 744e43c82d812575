/*
 * Manages one SSH session channel for terminal and command use, tracking both flow-control windows
 * and the open/EOF/close handshake. The session feeds each incoming channel message to
 * HandleMessage, which buffers data in a ring buffer, updates windows, records request replies and
 * exit info, and queues TextReceived events. Public calls send channel requests and data through
 * the session. SendRequest, ReceiveRaw and SendRaw block in session waits until HandleMessage
 * changes the shared state they poll. Four lock objects separate close/EOF sending, the local
 * window, the remote window and concurrent readers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using ChannelState = global::zalbenor.ChannelState;
namespace Rebex.Net
{
	public class TerminalChannel : IDisposable
	{
		internal const int MinimumFileWindowSize = 0x20000;
		/// <summary>
		/// Lower bound, in milliseconds, for WaitForClosure when the session options give no close
		/// timeout.
		/// </summary>
		private const int DefaultDelay = 10000;
		private Session session;
		private uint channel;
		private uint peerChannel;
		private Encoding encoding;
		private TerminalSettings settings;
		/// <summary>
		/// Bytes the peer may still send on this channel; HandleMessage lowers it for each data
		/// message and AdjustWindow or Close raise it. Guarded by windowLock.
		/// </summary>
		private int windowSize;
		private readonly int maxPacketSize;
		/// <summary>
		/// Bytes this side may still send; raised by peer window adjusts and lowered by SendRaw.
		/// Guarded by sendWindowLock.
		/// </summary>
		private uint remoteWindowSize;
		private int remoteMaxPacketSize;
		private bool isTerminalData;
		/// <summary>
		/// Set once a close is sent or forced. From then on State reports Closed, data and requests
		/// are refused, and incoming data is only counted against the window.
		/// </summary>
		private bool closeSent;
		private bool eofSent;
		private ChannelState state;
		private ChannelExitInfo exitInfo;
		/// <summary>
		/// Reply to the last SendRequest. It is reset to None before sending and set by
		/// HandleMessage on success or failure messages.
		/// </summary>
		private RequestResult requestResult;
		private SshException openException;
		/// <summary>
		/// Once true, ReceiveRaw returns 0 without reading.
		/// </summary>
		private bool endOfStream;
		private RingBuffer incomingBuffer;
		private ChannelDataMode dataMode;
		private Queue<TerminalChannelEventArgs> eventQueue;
		private int currentWidth;
		private int currentHeight;
		private bool fastWindowAdjust;
		/// <summary>
		/// True while a pool callback is draining eventQueue, so further enqueues do not schedule a
		/// second drain. Read and written only under the eventQueue lock.
		/// </summary>
		private bool eventWorkerActive;
		/// <summary>
		/// Serializes eofSent and closeSent checks with the sends they guard, so EOF or data is
		/// never sent after close.
		/// </summary>
		private object closeLock = new object();
		private object receiveLock = new object();
		private object windowLock = new object();
		private object sendWindowLock = new object();
		internal Encoding Encoding {
			get {
				return this.encoding;
			}
			set {
				this.encoding = value;
			}
		}
		internal Session Session {
			get {
				return this.session;
			}
		}
		internal int ChannelId {
			get {
				// Channel numbers are held as uint; values above int.MaxValue come out negative
				// here.
				return (int)this.channel;
			}
		}
		internal uint PeerChannelId {
			get {
				return this.peerChannel;
			}
		}
		public TerminalSettings Settings {
			get {
				return this.settings;
			}
		}
		internal int WindowSize {
			get {
				return (int)this.windowSize;
			}
		}
		internal int MaxPacketSize {
			get {
				return (int)this.maxPacketSize;
			}
		}
		public ChannelState State {
			get {
				// Sending a close reports Closed at once, before the peer's own close arrives and
				// sets state.
				if (this.closeSent) {
					return ChannelState.Closed;
				}
				return this.state;
			}
		}
		public ChannelExitInfo ExitInfo {
			get {
				return this.exitInfo;
			}
		}
		internal SshException OpenException {
			get {
				return this.openException;
			}
		}
		public ChannelDataMode DataMode {
			get {
				return this.dataMode;
			}
			set {
				this.dataMode = value;
			}
		}
		public event EventHandler<TerminalChannelEventArgs> TextReceived;
		public int Width {
			get {
				return this.currentWidth;
			}
		}
		public int Height {
			get {
				return this.currentHeight;
			}
		}
		internal TerminalChannel(Session session, int channel, TerminalSettings settings, int bufferSize, int maxPacketSize, Encoding encoding)
		{
			this.session = session;
			this.channel = (uint)channel;
			this.settings = settings;
			this.windowSize = bufferSize;
			this.maxPacketSize = maxPacketSize;
			this.incomingBuffer = new RingBuffer(bufferSize);
			this.encoding = encoding;
			// The flag is true only when the session's EmulateTerminalData setting is clear.
			this.isTerminalData = ((session.SettingsFlags & SettingsFlags.EmulateTerminalData) == 0);
			this.eventQueue = new Queue<TerminalChannelEventArgs>();
		}
		internal void HandleMessage(byte[] buffer, int offset, int count)
		{
			// Read once, so a concurrent state change cannot switch branches partway through the
			// checks.
			ChannelState currentState = this.state;
			if (currentState == ChannelState.Opening)
			{
				this.HandleOpenResponse(buffer, offset, count);
				return;
			}
			// Outside the Open state only types 95 and 98 pass on to the main switch; anything
			// else is a protocol error.
			if (currentState != ChannelState.Open)
			{
				switch (buffer[offset])
				{
				case 95:
				case 98:
					break;
				default:
					throw new SshException(SshErrorCode.ProtocolError, StringUtil.Format(ResourceStrings.Get(7595), buffer[offset]));
				}
			}
			// Type numbers follow the SSH connection protocol message codes handled here: 93
			// window adjust, 94 data, 95 extended data, 96 EOF, 97 close, 98 request, 99 and 100
			// request success and failure.
			switch (buffer[offset])
			{
			case 99:
				this.requestResult = RequestResult.Success;
				return;
			case 100:
				this.requestResult = RequestResult.Failure;
				return;
			case 94:
			case 95:
			{
				bool extended = buffer[offset] == 95;
				// The 5 header bytes are the type byte plus the 4-byte recipient channel. Extended
				// data adds a 4-byte data type code, and the 4-byte length prefix follows.
				int headerLength = 5;
				int dataType;
				if (extended)
				{
					dataType = SshConvert.ToInt32(buffer, offset + headerLength);
					headerLength += 4;
				}
				else
				{
					dataType = 0;
				}
				// Example: a 109-byte plain data message allows at most 109 - 5 - 4 = 100 payload
				// bytes. A larger declared length is rejected.
				int maxLength = count - headerLength - 4;
				int length = SshConvert.ToInt32(buffer, offset + headerLength);
				if (length > maxLength)
				{
					this.session.LogFormat(LogLevel.Error, ResourceStrings.Get(985), new object[]
					{
						maxLength,
						length
					});
					throw new SshException(SshErrorCode.ProtocolError, ResourceStrings.Get(882));
				}
				lock (this.windowLock)
				{
					// The peer must not send more than the advertised window; exceeding it is a
					// protocol error.
					if (length > this.windowSize)
					{
						string text = ResourceStrings.Get(848);
						this.session.Log(LogLevel.Error, text);
						throw new SshException(SshErrorCode.ProtocolError, text);
					}
					// The window is charged even when data is then dropped after close, so its
					// accounting stays in step with the peer.
					this.windowSize -= length;
					if (this.closeSent)
					{
						return;
					}
					// Extended data goes into the read buffer only in Combined mode; otherwise it
					// reaches callers only through events.
					if (!extended || this.dataMode == ChannelDataMode.Combined)
					{
						this.incomingBuffer.Write(buffer, offset + headerLength + 4, length);
					}
				}
				// Plain data raises events only in Events mode. Extended data raises them in any
				// mode once a handler is attached.
				if ((!extended && this.dataMode != ChannelDataMode.Events) || this.TextReceived == null)
				{
					return;
				}
				this.QueueEvent(new TerminalChannelEventArgs(dataType, buffer, offset + headerLength + 4, length));
				return;
			}
			case 93:
			{
				WindowAdjustMessage adjust = new WindowAdjustMessage(buffer, offset, count, this.encoding);
				uint newSize;
				lock (this.sendWindowLock)
				{
					uint oldSize = this.remoteWindowSize;
					// uint addition can wrap. For example, 4294967000 + 1000 gives 704, which is
					// smaller than the old value and so is rejected as a protocol error.
					this.remoteWindowSize += adjust.BytesToAdd;
					if (this.remoteWindowSize < oldSize)
					{
						throw new SshException(SshErrorCode.ProtocolError, ResourceStrings.Get(827));
					}
					newSize = this.remoteWindowSize;
				}
				this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(812), new object[]
				{
					newSize - adjust.BytesToAdd,
					newSize,
					this.channel
				});
				return;
			}
			case 97:
				// The peer's close is answered with our own close unless one was already sent. The
				// channel is then marked Closed and removed from the session.
				lock (this.closeLock)
				{
					if (!this.closeSent)
					{
						this.closeSent = true;
						this.session.SendMessage(new ChannelMessage(ChannelMessageType.Close, this.peerChannel));
					}
					this.state = ChannelState.Closed;
					this.session.RemoveChannel(this);
				}
				this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(747), new object[]
				{
					this.channel
				});
				if (this.TextReceived == null || this.dataMode != ChannelDataMode.Events)
				{
					return;
				}
				// An empty event tells Events-mode handlers that the channel has ended.
				this.QueueEvent(new TerminalChannelEventArgs(0, new byte[0], 0, 0));
				return;
			case 98:
				this.HandleChannelRequest(buffer, offset, count);
				return;
			case 96:
				// EOF from the peer is answered by sending EOF and close from this side, unless a
				// close was already sent.
				lock (this.closeLock)
				{
					if (!this.closeSent)
					{
						this.closeSent = true;
						this.SendEofMessage();
						this.session.SendMessage(new ChannelMessage(ChannelMessageType.Close, this.peerChannel));
					}
				}
				this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(689), new object[]
				{
					this.channel
				});
				if (this.TextReceived != null && this.dataMode == ChannelDataMode.Events)
				{
					this.QueueEvent(new TerminalChannelEventArgs(0, new byte[0], 0, 0));
				}
				return;
			default:
				throw new SshException(SshErrorCode.ProtocolError, StringUtil.Format(ResourceStrings.Get(661), buffer[offset]));
			}
		}
		private void RaiseQueuedEvents()
		{
			// The handler is captured once, so every event in this drain goes to the same
			// delegate.
			EventHandler<TerminalChannelEventArgs> handler = this.TextReceived;
			if (handler == null)
			{
				return;
			}
			while (true)
			{
				TerminalChannelEventArgs e;
				lock (this.eventQueue)
				{
					// The flag is cleared under the same lock used for enqueuing. An enqueue
					// either lands before this check and is drained here, or sees the flag cleared
					// and schedules a new drain.
					if (this.eventQueue.Count == 0)
					{
						this.eventWorkerActive = false;
						return;
					}
					e = this.eventQueue.Dequeue();
				}
				try
				{
					handler(this, e);
				}
				catch (Exception ex)
				{
					this.session.LogFormat(LogLevel.Error, ResourceStrings.Get(653), new object[]
					{
						ex
					});
				}
			}
		}
		/// <summary>
		/// In EventsSynchronous mode handlers run on the receiving thread. Otherwise only an
		/// enqueue while no drain loop runs schedules a pool callback; later events are
		/// picked up by the already running drain loop, which keeps them in order.
		/// </summary>
		private void QueueEvent(TerminalChannelEventArgs e)
		{
			if (this.dataMode == ChannelDataMode.EventsSynchronous)
			{
				lock (this.eventQueue)
				{
					this.eventQueue.Enqueue(e);
				}
				this.RaiseQueuedEvents();
				return;
			}
			lock (this.eventQueue)
			{
				this.eventQueue.Enqueue(e);
				if (this.eventWorkerActive)
				{
					return;
				}
				this.eventWorkerActive = true;
			}
			// If the pool refuses the work item, the flag is reset so a later enqueue can try
			// again, and the caller gets an exception.
			if (!ThreadPoolHelper.QueueUserWorkItem(new WaitCallback(this.RaiseQueuedEventsCallback)))
			{
				lock (this.eventQueue)
				{
					this.eventWorkerActive = false;
				}
				throw new InvalidOperationException(ResourceStrings.Get(606));
			}
		}
		private void HandleChannelRequest(byte[] buffer, int offset, int count)
		{
			ChannelRequestMessage request = new ChannelRequestMessage(buffer, offset, count, this.encoding);
			string requestType = request.RequestType;
			// Two request types, compared against resource strings, fill ExitInfo, which is
			// created on first use. No reply is sent for them.
			if (requestType == ResourceStrings.Get(7354) || requestType == ResourceStrings.Get(7334))
			{
				if (this.exitInfo == null)
				{
					this.exitInfo = new ChannelExitInfo();
				}
				request.ReadExitInfo(this.exitInfo);
				return;
			}
			// Any other request that asks for a reply is refused with a Failure message, unless
			// close was already sent.
			if (!this.closeSent && request.WantReply)
			{
				this.SendMessage(new ChannelMessage(ChannelMessageType.Failure, this.peerChannel));
			}
		}
		private static string GetOpenFailureReason(uint reasonCode)
		{
			// Reason codes 1 to 4 map to their own texts; every other code shares one text.
			switch (reasonCode)
			{
			case 1:
				return ResourceStrings.Get(574);
			case 2:
				return ResourceStrings.Get(538);
			case 3:
				return ResourceStrings.Get(521);
			case 4:
				return ResourceStrings.Get(510);
			default:
				return ResourceStrings.Get(464);
			}
		}
		/// <summary>
		/// Used when the peer opened the channel. Its parameters are adopted, our packet size is
		/// capped to the smaller of the two, and the confirmation carries our window and that
		/// capped size.
		/// </summary>
		internal OpenConfirmationMessage ConfirmOpen(OpenMessage message)
		{
			this.peerChannel = message.SenderChannel;
			this.remoteWindowSize = message.InitialWindowSize;
			this.remoteMaxPacketSize = (int)Math.Min((uint)this.maxPacketSize, message.MaximumPacketSize);
			this.state = ChannelState.Open;
			return new OpenConfirmationMessage(this.peerChannel, this.channel, (uint)this.windowSize, (uint)this.remoteMaxPacketSize);
		}
		internal void SendEofMessage()
		{
			lock (this.closeLock)
			{
				// Sends EOF at most once and never after close. Callers may already hold
				// closeLock, since the lock is reentrant on the same thread.
				if (this.eofSent || this.closeSent)
				{
					return;
				}
				this.eofSent = true;
				this.session.SendMessage(new ChannelMessage(ChannelMessageType.Eof, this.peerChannel));
			}
		}
		private void HandleOpenResponse(byte[] buffer, int offset, int count)
		{
			byte messageType = buffer[offset];
			// Open confirmation: records the peer's channel, its initial window and the smaller of
			// the two maximum packet sizes, then moves to Open.
			if (messageType == 91)
			{
				OpenConfirmationMessage confirmation = new OpenConfirmationMessage(buffer, offset, count, this.encoding);
				this.peerChannel = confirmation.SenderChannel;
				this.remoteWindowSize = confirmation.InitialWindowSize;
				this.remoteMaxPacketSize = Math.Min(this.maxPacketSize, confirmation.MaximumPacketSize);
				this.state = ChannelState.Open;
				return;
			}
			// Open failure does not throw here; the error is stored in OpenException for the
			// opener to pick up.
			if (messageType == 92)
			{
				OpenFailureMessage failure = new OpenFailureMessage(buffer, offset, count, this.encoding);
				this.session.RemoveChannel(this);
				this.state = ChannelState.Closed;
				string reason = GetOpenFailureReason(failure.ReasonCode);
				string description = failure.Description;
				if (description.Length > 0)
				{
					// The description is tidied for the message. For example, "prohibited."
					// becomes "Prohibited": first letter upper-cased, trailing periods trimmed.
					description = description[0].ToString().ToUpper(CultureInfo.InvariantCulture) + description.Substring(1);
					description = description.TrimEnd('.');
				}
				this.openException = new SshException(SshExceptionCategory.General, StringUtil.Format(ResourceStrings.Get(479), reason, description));
				return;
			}
			this.session.RemoveChannel(this);
			this.state = ChannelState.Closed;
			throw new SshException(SshErrorCode.ProtocolError, StringUtil.Format(ResourceStrings.Get(661), buffer[offset]));
		}
		private bool IsDataAvailable(out int available, object state)
		{
			// Closure reports -1, which counts as "available" to the wait, so waiters wake on
			// close as well as on data.
			if (this.closeSent || this.state == ChannelState.Closed)
			{
				available = -1;
			}
			else
			{
				available = this.incomingBuffer.Available;
			}
			return available != 0;
		}
		internal int WaitForData(int timeout)
		{
			try
			{
				// Example: CheckAvailable passes 0 and AllowZeroTimeout makes this a single check.
				// The result is the condition's value: bytes buffered, -1 on close, or -1 when the
				// wait ends without either, going by the last argument.
				return this.session.WaitFor<int, object>(new Session.Condition<int, object>(this.IsDataAvailable), timeout, Session.WaitOptions.CheckTimeout | Session.WaitOptions.AllowZeroTimeout, null, 0, -1);
			}
			finally
			{
				// A disconnected session leaves the channel Closed whether the wait succeeded or
				// threw.
				if (this.session.State == SessionState.Disconnected)
				{
					this.state = ChannelState.Closed;
				}
			}
		}
		private T Wait<T, S>(Session.Condition<T, S> condition, S state)
		{
			try
			{
				return this.session.Wait<T, S>(condition, state);
			}
			finally
			{
				if (this.session.State == SessionState.Disconnected)
				{
					this.state = ChannelState.Closed;
				}
			}
		}
		private void SendMessage(SshMessage message)
		{
			lock (this.closeLock)
			{
				// Refuses to send after close; the check and send share closeLock so a close
				// cannot slip in between.
				if (this.closeSent)
				{
					throw new SshException(SshExceptionCategory.General, ResourceStrings.Get(446));
				}
				this.session.SendMessage(message);
			}
		}
		private bool IsRequestCompleted(out RequestResult result, object state)
		{
			result = this.requestResult;
			if (result != RequestResult.None)
			{
				return true;
			}
			// A closed channel ends the wait with Closed, so a request never waits forever for a
			// reply that cannot come.
			if (this.state == ChannelState.Closed || this.closeSent)
			{
				result = RequestResult.Closed;
				return true;
			}
			return false;
		}
		private void SendRequest(ChannelRequestMessage request)
		{
			try
			{
				// Cleared before sending so a reply left over from an earlier request is not taken
				// as this one's answer.
				this.requestResult = RequestResult.None;
				this.SendMessage(request);
				RequestResult result = this.Wait<RequestResult, object>(new Session.Condition<RequestResult, object>(this.IsRequestCompleted), null);
				switch (result)
				{
				case RequestResult.Closed:
					throw new SshException(SshExceptionCategory.General, ResourceStrings.Get(446));
				case RequestResult.Timeout:
					throw new SshException(SshExceptionCategory.Timeout, ResourceStrings.Get(411));
				case RequestResult.Success:
					return;
				// Failure, or any other result, becomes an error naming the request type.
				default:
					throw new SshException(SshExceptionCategory.General, StringUtil.Format(ResourceStrings.Get(348), request.RequestType));
				}
			}
			catch (Exception ex)
			{
				// Errors are passed to the session's exception handling before being rethrown to
				// the caller.
				this.session.OnException(ex);
				throw;
			}
		}
		public void RequestPseudoTerminal(string terminalType, int columns, int rows)
		{
			this.RequestPseudoTerminal(terminalType, columns, rows, default(bool?));
		}
		internal void RequestPseudoTerminal(string terminalType, int columns, int rows, bool? terminalMode)
		{
			this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(314), new object[]
			{
				terminalType,
				columns,
				rows
			});
			string modes = string.Empty;
			if (terminalMode.HasValue)
			{
				// With no terminalMode the modes string stays empty and the terminator is not
				// appended.
				modes = modes + ResourceStrings.Get(261) + (terminalMode.Value ? ResourceStrings.Get(268) : ResourceStrings.Get(263));
			}
			if (modes.Length > 0)
			{
				modes += ResourceStrings.Get(241);
			}
			// Pixel sizes are derived at 8 by 16 per character cell; for example 80 columns by 25
			// rows gives 640 by 400.
			this.SendRequest(new ChannelRequestMessage(this.peerChannel, ResourceStrings.Get(243), true, SshEncoding.Default, new object[]
			{
				terminalType,
				(uint)columns,
				(uint)rows,
				(uint)(columns * 8),
				(uint)(rows * 16),
				modes
			}));
			// The stored size changes only after the request succeeds.
			this.currentWidth = columns;
			this.currentHeight = rows;
		}
		public void SetEnvironmentVariable(string name, string value)
		{
			this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(251), new object[]
			{
				name
			});
			this.SendRequest(new ChannelRequestMessage(this.peerChannel, ResourceStrings.Get(223), true, SshEncoding.Default, new object[]
			{
				name,
				value
			}));
		}
		public void RequestPseudoTerminal()
		{
			// The default terminal is 80 columns by 25 rows.
			this.RequestPseudoTerminal(ResourceStrings.Get(195), 80, 25);
		}
		public void SetTerminalSize(int columns, int rows)
		{
			try
			{
				this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(201), new object[]
				{
					columns,
					rows
				});
				// Sent without asking for a reply, so it does not wait; the stored size changes
				// once the send returns.
				this.SendMessage(new ChannelRequestMessage(this.peerChannel, "window-change", false, SshEncoding.Default, new object[]
				{
					(uint)columns,
					(uint)rows,
					(uint)(columns * 8),
					(uint)(rows * 16)
				}));
				this.currentWidth = columns;
				this.currentHeight = rows;
			}
			catch (Exception ex)
			{
				this.session.OnException(ex);
				throw;
			}
		}
		public void SendEof()
		{
			try
			{
				lock (this.closeLock)
				{
					// Checked here as well as in SendEofMessage so the debug log is written only
					// when EOF is actually sent.
					if (this.eofSent || this.closeSent)
					{
						return;
					}
					this.session.Log(LogLevel.Debug, ResourceStrings.Get(150));
					this.SendEofMessage();
				}
			}
			catch (Exception ex)
			{
				this.session.OnException(ex);
				throw;
			}
		}
		public void SendBreak(int breakLength)
		{
			try
			{
				this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(131), new object[]
				{
					breakLength
				});
				// No reply is requested, so this returns once the message is sent.
				this.SendMessage(new ChannelRequestMessage(this.peerChannel, ResourceStrings.Get(125), false, SshEncoding.Default, new object[]
				{
					(uint)breakLength
				}));
			}
			catch (Exception ex)
			{
				this.session.OnException(ex);
				throw;
			}
		}
		public void RequestShell()
		{
			this.session.Log(LogLevel.Debug, ResourceStrings.Get(99));
			this.SendRequest(new ChannelRequestMessage(this.peerChannel, "shell", true, SshEncoding.Default, Array.Empty<object>()));
		}
		public void RequestExec(string command)
		{
			this.RequestExec(command, this.session.CommandEncoding);
		}
		internal void RequestExec(string command, Encoding commandEncoding)
		{
			this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(91), new object[]
			{
				command
			});
			this.SendRequest(new ChannelRequestMessage(this.peerChannel, ResourceStrings.Get(52), true, commandEncoding, new object[]
			{
				command
			}));
		}
		public void RequestSubsystem(string subsystem)
		{
			this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(57), new object[]
			{
				subsystem
			});
			this.SendRequest(new ChannelRequestMessage(this.peerChannel, ResourceStrings.Get(21), true, SshEncoding.Default, new object[]
			{
				subsystem
			}));
		}
		public void Close()
		{
			try
			{
				bool eofWasSent;
				bool wasClosed;
				lock (this.closeLock)
				{
					// Closing an already Closed channel does nothing.
					if (this.state == ChannelState.Closed)
					{
						return;
					}
					eofWasSent = this.eofSent;
					wasClosed = this.closeSent;
					// Marks the stream ended and EOF as sent first, so readers return 0 and
					// SendRaw refuses data from here on.
					this.endOfStream = true;
					this.eofSent = true;
					if (!wasClosed && this.session.IsConnected())
					{
						// Adds 16777216 bytes to the local window and advertises them, giving the
						// peer room to keep sending until our close arrives. This runs while
						// closeSent is still false, so SendMessage accepts it.
						int increment = 16777216;
						lock (this.windowLock)
						{
							this.windowSize += increment;
						}
						this.SendMessage(new WindowAdjustMessage(this.peerChannel, (uint)increment));
					}
					this.closeSent = true;
				}
				// EOF and close go out outside the lock and only if no close was sent before; EOF
				// is skipped when it already went out.
				if (!wasClosed)
				{
					if (!eofWasSent)
					{
						this.session.SendMessage(new ChannelMessage(ChannelMessageType.Eof, this.peerChannel));
					}
					this.session.SendMessage(new ChannelMessage(ChannelMessageType.Close, this.peerChannel));
				}
			}
			catch (Exception ex)
			{
				// Close failures are only logged at Info level and never reach the caller.
				this.session.LogException(LogLevel.Info, ex);
			}
		}
		private bool IsClosedCondition(out object result, object state)
		{
			result = null;
			return this.state == ChannelState.Closed;
		}
		public void WaitForClosure()
		{
			this.Close();
			int? closeTimeout = this.session.Options.CloseTimeout;
			int timeout;
			if (closeTimeout.HasValue)
			{
				// A positive CloseTimeout is used as is; zero or a negative value waits without a
				// practical limit.
				timeout = (closeTimeout.Value > 0) ? closeTimeout.Value : int.MaxValue;
			}
			else
			{
				// Without a configured value the wait is the longer of the session timeout and
				// DefaultDelay; for example, a 5000 ms session timeout gives 10000 ms.
				timeout = Math.Max(this.session.Timeout, DefaultDelay);
			}
			this.session.WaitFor<object, object>(new Session.Condition<object, object>(this.IsClosedCondition), timeout, Session.WaitOptions.CheckTimeout, null, null, null);
		}
		public ChannelStream GetStream()
		{
			return new SshChannelStream(this);
		}
		public int Available {
			get {
				return this.incomingBuffer.Available;
			}
		}
		public int CheckAvailable()
		{
			int available = this.PollInternal(0, SocketSelectMode.SelectRead);
			if (available >= 0)
			{
				// A negative result, meaning closed, is reported as 0 bytes.
				return available;
			}
			return 0;
		}
		private int PollInternal(int microSeconds, SocketSelectMode mode)
		{
			try
			{
				int available = this.incomingBuffer.Available;
				if (available > 0)
				{
					return available;
				}
				// Microseconds become whole milliseconds; for example 2500 gives 2 ms. The mode
				// argument is not used.
				return this.WaitForData(microSeconds / 1000);
			}
			catch (Exception ex)
			{
				this.session.OnException(ex);
				throw;
			}
		}
		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			// A closed channel yields -1 and so counts as readable.
			return this.PollInternal(microSeconds, mode) != 0;
		}
		internal void EnableFastWindowAdjust()
		{
			this.fastWindowAdjust = true;
		}
		private bool ShouldAdjustWindow()
		{
			// Fast mode tops up once the window falls below half the buffer capacity.
			if (this.fastWindowAdjust)
			{
				return this.windowSize < this.incomingBuffer.Capacity / 2;
			}
			// Otherwise it tops up only when the window is under a quarter of capacity and fewer
			// than a quarter of the bytes are still unread. Example: capacity 131072 gives a
			// quarter of 32768; a window of 20000 with 10000 bytes buffered qualifies.
			int quarter = this.incomingBuffer.Capacity / 4;
			if (this.windowSize < quarter)
			{
				return this.incomingBuffer.Available < quarter;
			}
			return false;
		}
		private void AdjustWindow()
		{
			int newSize = 0;
			int increment = 0;
			lock (this.windowLock)
			{
				if (this.ShouldAdjustWindow())
				{
					// The window is raised to match the buffer's free space. For example, with
					// 121072 bytes free and a window of 20000, the increment is 101072.
					increment = this.incomingBuffer.FreeSpace - this.windowSize;
					this.windowSize += increment;
					newSize = this.windowSize;
				}
			}
			// Zero means no adjust was due. A negative value, free space below the window, is not
			// sent either.
			if (increment <= 0)
			{
				return;
			}
			this.session.LogFormat(LogLevel.Debug, ResourceStrings.Get(31), new object[]
			{
				newSize - increment,
				newSize,
				this.channel
			});
			lock (this.closeLock)
			{
				// No adjust is sent after close, since the peer is no longer reading this
				// channel's window.
				if (this.closeSent)
				{
					return;
				}
				this.SendMessage(new WindowAdjustMessage(this.peerChannel, (uint)increment));
			}
		}
		private bool IsReadable(out object result, object state)
		{
			result = null;
			if (this.closeSent || this.state == ChannelState.Closed)
			{
				return true;
			}
			// Waking when the window needs topping up lets the reader send an adjust. Otherwise a
			// reader could wait forever on a peer that is itself blocked by an exhausted window.
			lock (this.windowLock)
			{
				if (this.ShouldAdjustWindow())
				{
					return true;
				}
			}
			return this.incomingBuffer.Available != 0;
		}
		public int ReceiveData(byte[] buffer, int offset, int count)
		{
			try
			{
				return this.ReceiveRaw(buffer, offset, count);
			}
			catch (Exception ex)
			{
				this.session.OnException(ex);
				throw;
			}
		}
		internal int ReceiveRaw(byte[] buffer, int offset, int count)
		{
			ChannelState currentState = this.state;
			// Reading is allowed while Open and also after Closed, so buffered data can still be
			// drained.
			if (currentState != ChannelState.Open && currentState != ChannelState.Closed)
			{
				throw new SshException(SshExceptionCategory.General, ResourceStrings.Get(2013));
			}
			if (count == 0)
			{
				return 0;
			}
			if (this.endOfStream)
			{
				return 0;
			}
			lock (this.receiveLock)
			{
				// Whatever is already buffered is returned without waiting.
				int read = this.incomingBuffer.Read(buffer, offset, count);
				offset += read;
				count -= read;
				while (read == 0)
				{
					this.Wait<object, object>(new Session.Condition<object, object>(this.IsReadable), null);
					int more = this.incomingBuffer.Read(buffer, offset, count);
					// An empty read after closure sets endOfStream, so later calls return 0 at
					// once.
					if (more == 0 && this.state == ChannelState.Closed)
					{
						this.endOfStream = true;
					}
					read += more;
					if (read == 0)
					{
						// Closure ends the loop with 0 read. Otherwise the wake-up was for a
						// window adjust, which is sent before waiting again.
						if (this.closeSent || this.state == ChannelState.Closed)
						{
							break;
						}
						this.AdjustWindow();
					}
				}
				// Every successful read frees buffer space, so a window adjust may now be due.
				this.AdjustWindow();
				return read;
			}
		}
		private bool IsSendWindowAvailable(out object result, int required)
		{
			result = null;
			// Closure ends the wait, so SendRaw can report the closed channel instead of blocking.
			if (this.closeSent || this.state == ChannelState.Closed)
			{
				return true;
			}
			lock (this.sendWindowLock)
			{
				if ((long)this.remoteWindowSize < required)
				{
					return false;
				}
			}
			return true;
		}
		public int SendData(byte[] buffer, int offset, int count)
		{
			try
			{
				return this.SendRaw(buffer, offset, count);
			}
			catch (Exception ex)
			{
				this.session.OnException(ex);
				throw;
			}
		}
		internal int SendRaw(byte[] buffer, int offset, int count)
		{
			ChannelState currentState = this.state;
			// Sending needs an Open channel; Closed and any other state raise different errors.
			if (currentState != ChannelState.Open)
			{
				if (currentState == ChannelState.Closed)
				{
					throw new SshException(SshExceptionCategory.General, ResourceStrings.Get(446));
				}
				throw new SshException(SshExceptionCategory.General, ResourceStrings.Get(2013));
			}
			if (count == 0)
			{
				// A zero-length send writes nothing but still fails on an inactive session.
				if (!this.session.IsActive)
				{
					throw new SshException(SshExceptionCategory.General, ResourceStrings.Get(446));
				}
				return 0;
			}
			int total = count;
			while (count > 0)
			{
				uint window;
				lock (this.sendWindowLock)
				{
					window = this.remoteWindowSize;
				}
				// With an empty remote window the sender blocks until at least 1 byte is granted
				// or the channel closes.
				if (window == 0u)
				{
					this.session.Log(LogLevel.Debug, ResourceStrings.Get(1979));
					this.Wait<object, int>(new Session.Condition<object, int>(this.IsSendWindowAvailable), 1);
					lock (this.sendWindowLock)
					{
						window = this.remoteWindowSize;
					}
				}
				// Each chunk is capped by the remaining count, the negotiated packet size and the
				// remote window. Example: 100000 bytes with a 32768 packet size and 50000 window
				// sends 32768, which leaves a window of 17232 for the next chunk.
				int length = Math.Min(count, this.remoteMaxPacketSize);
				length = (int)Math.Min((uint)length, window);
				try
				{
					lock (this.closeLock)
					{
						// Data is refused once EOF or close was sent. After a close during the
						// wait above, this is where the send fails.
						if (this.closeSent || this.eofSent)
						{
							throw new SshException(SshExceptionCategory.General, ResourceStrings.Get(446));
						}
						this.session.SendMessage(new ChannelDataMessage(this.peerChannel, buffer, offset, length));
					}
				}
				catch (SshException)
				{
					// A failed send on a disconnected session also marks the channel Closed before
					// rethrowing.
					if (this.session.State == SessionState.Disconnected)
					{
						this.state = ChannelState.Closed;
					}
					throw;
				}
				lock (this.sendWindowLock)
				{
					this.remoteWindowSize -= (uint)length;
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
			// Disposing closes the channel; WaitForClosure is not called, so this does not wait
			// for the peer's close.
			this.Close();
			GC.SuppressFinalize(this);
		}
		private void RaiseQueuedEventsCallback(object state)
		{
			this.RaiseQueuedEvents();
		}
		private enum OpenState
		{
			None = 0,
			Complete = 2
		}
	}
}
