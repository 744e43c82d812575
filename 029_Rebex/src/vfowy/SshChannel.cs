/*
 * Runs one SSH connection-layer channel on top of an SshSession: the open handshake, message
 * handling by type byte, flow control in both directions, channel requests, blocking reads and
 * writes, and closing. The session passes each incoming channel packet to OnMessage. Data goes
 * into a LinkedBuffer that ReadInternal drains, and optionally into an event queue drained on the
 * caller's thread or a pool thread. After each read, AdjustWindow reopens the local window, while
 * WriteInternal splits outgoing data by the remote window and packet size. Blocking calls hand
 * small condition methods to the session's wait helpers. _writeLock ties state flags such as
 * _closeSent to the messages sent, and separate locks guard each window counter and the read path.
 */
namespace vfowy
{
    using System;
    using System.Text;
    using System.Threading;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Represents an SSH channel with read/write capability.
    /// </summary>
    public class SshChannel : IDisposable
    {
        internal const int AT_LEAST_THIS_MUCH = 128 * 1024; // 128 kB

        // session which contains this channel
        private SshSession _session;

        // local channel identification
        private uint _localId;

        // remote channel identification
        private uint _remoteId;

        // encoding used for transferring text data in the channel
        private Encoding _encoding;

        // what type of channel is this?
        private SshChannelType _type;

        // number of bytes the remote party is allowed to send to us
        private int _localWindowSize;

        // maximum packet size requested locally
        private readonly int _localMaxPacketSize;

        // number of bytes we are allowed to send to the remote party
        private uint _remoteWindowSize;

        // maximum packet size used for sending
        private int _remoteMaxPacketSize;

        /// <summary>
        /// Set from the session flags in the constructor and not read by any code here.
        /// </summary>
        private bool _fullResultRequired;
        /// <summary>
        /// Once true, State reports Closed and SendMessage refuses to send. Incoming data is
        /// counted against the window but dropped. Set by Close and by the peer's EOF or CLOSE
        /// handling.
        /// </summary>
        private bool _closeSent;
        /// <summary>
        /// Blocks further data writes; set by SendEofInternal and Close.
        /// </summary>
        private bool _eofSent;
        /// <summary>
        /// Becomes Open on an open confirmation (or CreateOpenConfirmation for peer-initiated
        /// channels). Becomes Closed on the peer's CLOSE, on an open failure, on an unexpected
        /// message while opening, or when a wait or send finds the session disconnected.
        /// </summary>
        private SshChannelState _channelState;
        private SshExitStatus _exitStatus;
        /// <summary>
        /// Holds the reply to the last request; SendRequest sets it to Pending and OnMessage sets
        /// it on SUCCESS or FAILURE.
        /// </summary>
        private SshRequestResult _requestResult;
        /// <summary>
        /// Filled on open failure instead of throwing, so the code waiting for the open can read
        /// OpenError.
        /// </summary>
        private SshException _openError;
        /// <summary>
        /// Once true, ReadInternal returns 0 at once; set by Close or when a read finds nothing
        /// left on a closed channel.
        /// </summary>
        private bool _readFinished;
        private LinkedBuffer _localStream;
        /// <summary>
        /// Delivery queue for events. Its own instance is the lock object for it and for
        /// _dispatching.
        /// </summary>
        private Queue<SshChannelDataReceivedEventArgs> _receivedData;  // data received but not yet sent to handler
        /// <summary>
        /// Changed only through the lock-free add/remove accessors of SshChannelDataReceived.
        /// </summary>
        private EventHandler<SshChannelDataReceivedEventArgs> _event;
        // a pool dispatch is scheduled or running; guarded by _receivedData
        private bool _dispatching;

        // protects the channel state and sending of messages
        private readonly object _writeLock = new object();

        // protects stream-related calls (read)
        private readonly object _readLock = new object();

        // protects the _localWindowSize field from concurrent access
        private readonly object _windowLock = new object();

        // protects the _remoteWindowSize field from concurrent access
        private readonly object _remoteWindowLock = new object();

        internal SshChannel(SshSession session, uint localId, SshChannelType type, int localWindowSize, int maxPacketSize, Encoding encoding)
        {
            // The receive buffer is sized to the initial local window, so data the peer may send
            // under that window can fit.
            _session = session;
            _localId = localId;
            _type = type;
            _localWindowSize = localWindowSize;
            _localMaxPacketSize = maxPacketSize;
            _localStream = new LinkedBuffer(localWindowSize);
            _encoding = encoding;
            // True unless the session flags include AllowPartialIOResult.
            _fullResultRequired = (session.Flags & SshSessionFlags.AllowPartialIOResult) == 0;
            _receivedData = new Queue<SshChannelDataReceivedEventArgs>();
        }

        /// <summary>
        /// Gets or sets the <b>Encoding</b> used for transcoding <b>strings</b> to <b>bytes</b> or <b>bytes</b> to <b>strings</b> by this SSH <b>channel</b>.
        /// </summary>
        internal Encoding Encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }

        internal SshSession Session
        {
            get { return _session; }
        }

        internal uint LocalChannelId
        {
            get { return _localId; }
        }

        internal uint RemoteChannelId
        {
            get { return _remoteId; }
        }

        /// <summary>
        /// Gets the type of the channel.
        /// </summary>
        public SshChannelType ChannelType
        {
            get { return _type; }
        }

        internal int LocalWindowSize
        {
            get { return _localWindowSize; }
        }

        internal int MaxPacketSize
        {
            get { return _localMaxPacketSize; }
        }

        /// <summary>
        /// Gets the state of the channel.
        /// </summary>
        public SshChannelState State
        {
            get
            {
                // Once a close has been sent the channel reports Closed, even while _channelState
                // still waits for the peer's CLOSE.
                if (_closeSent)
                    return SshChannelState.Closed;
                return _channelState;
            }
        }

        /// <summary>
        /// Gets the exit status information received from the remote party, if any.
        /// </summary>
        public SshExitStatus ExitStatus
        {
            get { return _exitStatus; }
        }

        internal SshException OpenError
        {
            get { return _openError; }
        }

        /// <summary>
        /// Specifies how to handle incoming data.
        /// </summary>
        public SshDataReceptionMode DataReceptionMode
        {
            get;
            set;
        }

        /// <summary>
        /// Occurs when data is received from the remote party.
        /// </summary>
        public event EventHandler<SshChannelDataReceivedEventArgs> SshChannelDataReceived
        {
            add
            {
                // Lock-free subscribe: build a combined delegate from the current value and
                // publish it with CompareExchange. If another thread changed _event in between,
                // retry with the value it stored.
                EventHandler<SshChannelDataReceivedEventArgs> handler = _event;
                EventHandler<SshChannelDataReceivedEventArgs> newValue;
                do
                {
                    EventHandler<SshChannelDataReceivedEventArgs> comparand = handler;
                    EventHandler<SshChannelDataReceivedEventArgs> newHandler = (EventHandler<SshChannelDataReceivedEventArgs>)Delegate.Combine(comparand, value);
                    newValue = Interlocked.CompareExchange(ref _event, newHandler, comparand);
                    if (newValue == handler)
                        break;
                    handler = newValue;
                }
                while (true);
            }
            remove
            {
                // Same compare-and-swap retry loop as add, using Delegate.Remove.
                EventHandler<SshChannelDataReceivedEventArgs> handler = _event;
                EventHandler<SshChannelDataReceivedEventArgs> newValue;
                do
                {
                    EventHandler<SshChannelDataReceivedEventArgs> comparand = handler;
                    EventHandler<SshChannelDataReceivedEventArgs> newHandler = (EventHandler<SshChannelDataReceivedEventArgs>)Delegate.Remove(comparand, value);
                    newValue = Interlocked.CompareExchange(ref _event, newHandler, comparand);
                    if (newValue == handler)
                        break;
                    handler = newValue;
                }
                while (true);
            }
        }

        /// <summary>
        /// Gets the terminal column width.
        /// </summary>
        public int TerminalColumnWidth { get; private set; }

        /// <summary>
        /// Gets the terminal row height.
        /// </summary>
        public int TerminalRowHeight { get; private set; }

        /// <summary>
        /// Parses messages received from server for this channel.
        /// </summary>
        /// <param name="packet">Incoming SSH packet.</param>
        /// <param name="offset">Offset within the packet.</param>
        /// <param name="length">Length of the packet (starting from the offset).</param>
        internal void OnMessage(byte[] packet, int offset, int length)
        {
            // The state is read once so that the opening check and the later switch see the same
            // value.
            SshChannelState state = _channelState;
            if (state == SshChannelState.Opening)
            {
                OnOpeningMessage(packet, offset, length);
                return;
            }

            // Outside the Open state, only extended data (95) and channel requests (98) are
            // accepted; any other type is a protocol error.
            if (state != SshChannelState.Open)
            {
                switch (packet[offset])
                {
                    case 95:
                    case 98:
                        break;
                    default:
                        throw new SshException(SshError.ProtocolError, StringUtil.Format(global::et.fi(3576), new object[] { packet[offset] }));
                }
            }

            // first byte of packet is its type
            switch (packet[offset])
            {
                case 99:
                    // SSH_MSG_CHANNEL_SUCCESS
                    _requestResult = SshRequestResult.Success;
                    return;
                case 100:
                    // SSH_MSG_CHANNEL_FAILURE
                    _requestResult = SshRequestResult.Failure;
                    return;
                case 94:
                case 95:
                    {
                        // SSH_MSG_CHANNEL_DATA, SSH_MSG_CHANNEL_EXTENDED_DATA
                        bool isExtended = packet[offset] == 95;
                        // Data layout after the type byte and recipient channel: an extended
                        // message adds a 4-byte data type code, then a 4-byte length and the
                        // bytes.
                        int i = 1 + 4; // packet type (1 B) + channel ID (4 B)
                        int dataType;
                        if (isExtended)
                        {
                            dataType = ByteUtil.ReadInt32(packet, offset + i);
                            i += 4;
                        }
                        else
                        {
                            dataType = 0;
                        }

                        // The bytes that can follow the length field. For a plain data message
                        // with length 105, i is 5, so maxLength is 105-5-4 = 96, and a declared
                        // length of 97 is rejected.
                        int maxLength = length - i - 4;
                        int dataLength = ByteUtil.ReadInt32(packet, offset + i);
                        if (dataLength < 0 || dataLength > maxLength)
                        {
                            _session.LogFormat(SshLogMessageType.Error, global::et.fi(3292), new object[] { maxLength, dataLength });
                            throw new SshException(SshError.ProtocolError, global::et.fi(3237));
                        }

                        // Flow control: the peer may not send more than the window it was granted.
                        // Each message shrinks the window by its size, and the window grows again
                        // only in AdjustWindow or Close.
                        lock (_windowLock)
                        {
                            if (dataLength > _localWindowSize)
                            {
                                string message = global::et.fi(3147);
                                _session.Log(SshLogMessageType.Error, message);
                                throw new SshException(SshError.ProtocolError, message);
                            }

                            _localWindowSize -= dataLength;
                            // After a close has been sent the bytes are still charged to the
                            // window but are not stored or raised.
                            if (_closeSent)
                                return;

                            // Extended data reaches the read buffer only in MergeExtendedData
                            // mode; plain data always does.
                            if (!isExtended || DataReceptionMode == SshDataReceptionMode.MergeExtendedData)
                                _localStream.Write(packet, offset + i + 4, dataLength);
                        }

                        // An event is raised only with a subscriber, and then for any extended
                        // data and, in Events mode only, for plain data too.
                        if ((!isExtended && DataReceptionMode != SshDataReceptionMode.Events) || _event == null)
                            return;

                        RaiseDataReceived(new SshChannelDataReceivedEventArgs(dataType, packet, offset + i + 4, dataLength));
                        return;
                    }
                case 93:
                    {
                        // SSH_MSG_CHANNEL_WINDOW_ADJUST - remote party is disposed
                        // to receive more data
                        var msg = new SshWindowAdjustMessage(packet, offset, length, _encoding);
                        uint newCount;
                        // Window sizes are uint, so a wrap past 2^32 shows as a smaller value. For
                        // example, 0xFFFFFFF0 plus 0x20 gives 0x10, which is below the old value,
                        // and is rejected.
                        lock (_remoteWindowLock)
                        {
                            uint oldCount = _remoteWindowSize;
                            _remoteWindowSize += msg.BytesToAdd;
                            if (_remoteWindowSize < oldCount)
                            {
                                // overflow
                                throw new SshException(SshError.ProtocolError, global::et.fi(3198));
                            }
                            newCount = _remoteWindowSize;
                        }
                        // Logs the window size before and after the adjustment.
                        _session.LogFormat(SshLogMessageType.Debug, global::et.fi(3087), new object[] { newCount - msg.BytesToAdd, newCount });
                        return;
                    }
                case 97:
                    // SSH_MSG_CHANNEL_CLOSE - the channel is closed
                    lock (_writeLock)
                    {
                        // Replies with our own CLOSE only if one was not already sent; the channel
                        // is then dropped from the session under the same lock.
                        if (!_closeSent)
                        {
                            _closeSent = true;
                            _session.Send(new SshChannelMessage(SshMessageType.ChannelClose, _remoteId));
                        }
                        _channelState = SshChannelState.Closed;
                        _session.RemoveChannel(this);
                    }
                    // A zero-length event marks the end of data for Events-mode subscribers.
                    if (_event != null && DataReceptionMode == SshDataReceptionMode.Events)
                        RaiseDataReceived(new SshChannelDataReceivedEventArgs(0, new byte[0], 0, 0));
                    return;
                case 98:
                    // SSH_MSG_CHANNEL_REQUEST
                    OnChannelRequest(packet, offset, length);
                    return;
                case 96:
                    // SSH_MSG_CHANNEL_EOF - the channel's remote half is now closed
                    lock (_writeLock)
                    {
                        // The peer's EOF ends the channel from this side too: EOF and CLOSE are
                        // sent at once, and _channelState stays as it is until the peer's CLOSE
                        // arrives.
                        if (!_closeSent)
                        {
                            SendEofInternal();
                            _closeSent = true;
                            _session.Send(new SshChannelMessage(SshMessageType.ChannelClose, _remoteId));
                        }
                    }
                    // Same zero-length end-of-data event as for CLOSE.
                    if (_event != null && DataReceptionMode == SshDataReceptionMode.Events)
                        RaiseDataReceived(new SshChannelDataReceivedEventArgs(0, new byte[0], 0, 0));
                    return;
                default:
                    throw new SshException(SshError.ProtocolError, StringUtil.Format(global::et.fi(3128), new object[] { packet[offset] }));
            }
        }

        private void DispatchEvents()
        {
            // The handler is captured once, so every queued item in this drain goes to the same
            // delegate even if subscribers change meanwhile.
            EventHandler<SshChannelDataReceivedEventArgs> handler = _event;
            if (handler == null)
                return;

            while (true)
            {
                SshChannelDataReceivedEventArgs message;
                lock (_receivedData)
                {
                    // _dispatching is cleared under the queue lock in the same step that finds the
                    // queue empty. A concurrent RaiseDataReceived either enqueues before this
                    // check and gets drained, or sees false and schedules a new drain.
                    if (_receivedData.Count == 0)
                    {
                        _dispatching = false;
                        return;
                    }
                    message = _receivedData.Dequeue();
                }

                try
                {
                    // A throwing handler is logged and the drain moves on to the next item.
                    handler(this, message);
                }
                catch (Exception ex)
                {
                    _session.LogFormat(SshLogMessageType.Error, global::et.fi(960), new object[] { ex });
                }
            }
        }

        /// <summary>
        /// In synchronous mode the handler runs on the calling thread; otherwise an item schedules
        /// a pool work item only when no drain is scheduled or running, and later items are picked
        /// up by that drain.
        /// </summary>
        private void RaiseDataReceived(SshChannelDataReceivedEventArgs e)
        {
            // Synchronous mode runs the handler on the thread that delivered the message, before
            // OnMessage returns.
            if (DataReceptionMode == SshDataReceptionMode.SynchronousEvents)
            {
                lock (_receivedData)
                {
                    _receivedData.Enqueue(e);
                }
                DispatchEvents();
                return;
            }

            lock (_receivedData)
            {
                _receivedData.Enqueue(e);
                // A dispatch that is already scheduled or running picks up this item, so no second
                // work item is queued.
                if (_dispatching)
                    return;
                _dispatching = true;
            }

            // Runs DispatchEvents on a pool thread.
            if (!ThreadPoolUtil.QueueWorkItem(new WaitCallback(OnWorkItem)))
                throw new InvalidOperationException(global::et.fi(1009));
        }

        private void OnChannelRequest(byte[] packet, int offset, int length)
        {
            var request = new SshChannelRequest(packet, offset, length, _encoding);
            string name = request.Name;

            // Two request names carry exit information; both fill one lazily created
            // SshExitStatus, and later such requests write into the same object.
            if (name == global::et.fi(3380) || name == global::et.fi(3272))
            {
                if (_exitStatus == null)
                    _exitStatus = new SshExitStatus();
                request.ReadExitStatus(_exitStatus);
                return;
            }

            // Any other request is refused, and only when the peer asked for a reply; requests
            // without want-reply are ignored.
            if (!_closeSent && request.WantReply)
            {
                SendMessage(new SshChannelMessage(SshMessageType.ChannelFailure, _remoteId));
            }
        }

        private static string GetOpenFailureReason(uint reasonCode)
        {
            // Maps the four standard SSH open-failure reason codes to messages; any other code
            // gets a general message.
            switch (reasonCode)
            {
                case 1:
                    return global::et.fi(913);
                case 2:
                    return global::et.fi(949);
                case 3:
                    return global::et.fi(836);
                case 4:
                    return global::et.fi(849);
                default:
                    return global::et.fi(867);
            }
        }

        /// <summary>
        /// Processes a channel open request from the remote party and returns the confirmation.
        /// </summary>
        internal SshChannelOpenConfirmation CreateOpenConfirmation(SshChannelOpenRequest packet)
        {
            // Used for channels opened by the peer: adopt its id and window, and use the smaller
            // of the two packet sizes. The comparison is done as uint because the peer's value is
            // unsigned.
            _remoteId = packet.SenderChannel;
            _remoteWindowSize = packet.InitialWindowSize;
            _remoteMaxPacketSize = (int)Math.Min((uint)_localMaxPacketSize, packet.MaxPacketSize);
            _channelState = SshChannelState.Open;
            // Our confirmation advertises the current local window and the chosen packet size.
            return new SshChannelOpenConfirmation(_remoteId, _localId, (uint)_localWindowSize, (uint)_remoteMaxPacketSize);
        }

        /// <summary>
        /// Sends eof message to the remote side.
        /// </summary>
        internal void SendEofInternal()
        {
            lock (_writeLock)
            {
                // EOF is sent at most once and never after CLOSE. The flag is set before sending,
                // so a failed send is not retried.
                if (_eofSent || _closeSent)
                    return;
                _eofSent = true;
                _session.Send(new SshChannelMessage(SshMessageType.ChannelEof, _remoteId));
            }
        }

        private void OnOpeningMessage(byte[] packet, int offset, int length)
        {
            byte type = packet[offset];
            if (type == 91)
            {
                // SSH_MSG_CHANNEL_OPEN_CONFIRMATION
                var confirmation = new SshChannelOpenConfirmation(packet, offset, length, _encoding);
                _remoteId = confirmation.SenderChannel;
                _remoteWindowSize = confirmation.InitialWindowSize;
                // Sending uses the smaller of our packet limit and the peer's.
                _remoteMaxPacketSize = Math.Min(_localMaxPacketSize, confirmation.MaxPacketSize);
                _channelState = SshChannelState.Open;
                return;
            }

            if (type == 92)
            {
                // SSH_MSG_CHANNEL_OPEN_FAILURE
                var failure = new SshChannelOpenFailure(packet, offset, length, _encoding);
                // An open failure is not thrown here; the channel is detached, marked Closed and
                // the error saved for the opener to read.
                _session.RemoveChannel(this);
                _channelState = SshChannelState.Closed;
                string reason = GetOpenFailureReason(failure.ReasonCode);
                string description = failure.Description;
                // Normalises the peer's text; for example "connect failed." becomes "Connect
                // failed".
                if (description.Length > 0)
                {
                    description = description[0].ToString().ToUpper(CultureInfo.InvariantCulture) + description.Substring(1);
                    description = description.TrimEnd('.');
                }
                _openError = new SshException(SshExceptionStatus.OperationFailure, StringUtil.Format(global::et.fi(882), new object[] { reason, description }));
                return;
            }

            // Any other message while opening is a protocol error, and the channel is torn down
            // before throwing.
            _session.RemoveChannel(this);
            _channelState = SshChannelState.Closed;
            throw new SshException(SshError.ProtocolError, StringUtil.Format(global::et.fi(3128), new object[] { packet[offset] }));
        }

        /// <summary>
        /// Wait condition for WaitForData: a closed channel yields -1, otherwise the buffered byte
        /// count. Any non-zero value ends the wait.
        /// </summary>
        private bool HasData(out int result, object unused)
        {
            if (_closeSent || _channelState == SshChannelState.Closed)
                result = -1;
            else
                result = _localStream.Count;
            return result != 0;
        }

        internal int WaitForData(int timeout)
        {
            try
            {
                return _session.WaitFor<int, object>(new SshSession.WaitCondition<int, object>(HasData), timeout,
                    SshSession.WaitOptions.CheckConnection | SshSession.WaitOptions.UseTimeout, null, 0, -1);
            }
            finally
            {
                // A disconnect noticed during the wait is turned into a Closed channel state, so
                // later calls see the channel as closed.
                if (_session.State == SshSessionState.Disconnected)
                    _channelState = SshChannelState.Closed;
            }
        }

        private T Wait<T, S>(SshSession.WaitCondition<T, S> condition, S param)
        {
            try
            {
                return _session.Wait<T, S>(condition, param);
            }
            finally
            {
                // Same disconnect-to-Closed step as in WaitForData, for blocking waits without a
                // timeout.
                if (_session.State == SshSessionState.Disconnected)
                    _channelState = SshChannelState.Closed;
            }
        }

        private void SendMessage(SshMessage message)
        {
            // Sending and the _closeSent check share _writeLock, so no message follows a CLOSE
            // this object sent.
            lock (_writeLock)
            {
                if (_closeSent)
                    throw new SshException(SshExceptionStatus.OperationFailure, global::et.fi(785));
                _session.Send(message);
            }
        }

        /// <summary>
        /// Ends the wait on a reply, or when the channel closes or a close was sent; in those last
        /// cases the result may still be Pending.
        /// </summary>
        private bool IsRequestCompleted(out SshRequestResult result, object unused)
        {
            result = _requestResult;
            if (result != SshRequestResult.Pending)
                return true;
            if (_channelState == SshChannelState.Closed)
                return true;
            return _closeSent;
        }

        private void SendRequest(SshChannelRequest request)
        {
            try
            {
                // Reset before sending so a reply from an earlier request is not taken as this
                // one's. Replies are matched only by arrival order through this single field.
                _requestResult = SshRequestResult.Pending;
                SendMessage(request);
                SshRequestResult result = Wait<SshRequestResult, object>(new SshSession.WaitCondition<SshRequestResult, object>(IsRequestCompleted), null);
                // Still Pending means the wait ended because the channel closed, not because the
                // peer answered.
                if (result == SshRequestResult.Pending)
                    throw new SshException(SshExceptionStatus.ConnectionClosed, global::et.fi(822));
                if (result != SshRequestResult.Success)
                    throw new SshException(SshExceptionStatus.OperationFailure, StringUtil.Format(global::et.fi(759), new object[] { request.Name }));
            }
            catch (Exception ex)
            {
                // Errors are reported to the session and then rethrown unchanged.
                _session.ReportError(ex);
                throw;
            }
        }

        /// <summary>
        /// Requests a pseudo-terminal of the specified type and dimensions.
        /// </summary>
        /// <param name="terminalType">Terminal type.</param>
        /// <param name="columns">Width of the terminal.</param>
        /// <param name="rows">Height of the terminal.</param>
        public void RequestPseudoTerminal(string terminalType, int columns, int rows)
        {
            RequestPseudoTerminal(terminalType, columns, rows, default(bool?));
        }

        internal void RequestPseudoTerminal(string terminalType, int columns, int rows, bool? echo)
        {
            _session.LogFormat(SshLogMessageType.Debug, global::et.fi(661), new object[] { terminalType, columns, rows });
            string modes = string.Empty;
            // A terminal-mode entry is added only when echo is given; otherwise the mode string
            // stays empty and gets no terminator.
            if (echo.HasValue)
                modes = modes + global::et.fi(584) + (echo.Value ? global::et.fi(583) : global::et.fi(586));
            if (modes.Length > 0)
                modes += global::et.fi(604);
            // Pixel sizes are derived as 8 per column and 16 per row, so 80 x 25 is sent as 640 x
            // 400. The dimension properties are updated only after the peer accepts.
            SendRequest(new SshChannelRequest(_remoteId, global::et.fi(606), true, EncodingUtil.Default, new object[] { terminalType, (uint)columns, (uint)rows, (uint)(columns * 8), (uint)(rows * 16), modes }));
            TerminalColumnWidth = columns;
            TerminalRowHeight = rows;
        }

        /// <summary>
        /// Sets an environment variable for the channel.
        /// </summary>
        /// <param name="name">Variable name.</param>
        /// <param name="value">Variable value.</param>
        public void SetEnvironmentVariable(string name, string value)
        {
            _session.LogFormat(SshLogMessageType.Debug, global::et.fi(598), new object[] { name });
            SendRequest(new SshChannelRequest(_remoteId, global::et.fi(626), true, EncodingUtil.Default, new object[] { name, value }));
        }

        /// <summary>
        /// Requests a pseudo-terminal with default type and dimensions (80 x 25).
        /// </summary>
        public void RequestPseudoTerminal()
        {
            RequestPseudoTerminal(global::et.fi(526), 80, 25);
        }

        /// <summary>
        /// Resizes the terminal.
        /// </summary>
        /// <param name="columnWidth">New width of the terminal.</param>
        /// <param name="rowHeight">New height of the terminal.</param>
        /// <remarks>
        /// The value of <see cref="TerminalColumnWidth"/> and <see cref="TerminalRowHeight"/> properties changes as well.
        /// </remarks>
        public void ResizeTerminal(int columnWidth, int rowHeight)
        {
            try
            {
                _session.LogFormat(SshLogMessageType.Debug, global::et.fi(516), new object[] { columnWidth, rowHeight });
                // Sent without want-reply, so there is no wait for an answer. The same 8 x 16
                // pixel scaling applies, for example 132 x 50 gives 1056 x 800.
                SendMessage(new SshChannelRequest(_remoteId, global::et.fi(555), false, EncodingUtil.Default, new object[] { (uint)columnWidth, (uint)rowHeight, (uint)(columnWidth * 8), (uint)(rowHeight * 16) }));
                TerminalColumnWidth = columnWidth;
                TerminalRowHeight = rowHeight;
            }
            catch (Exception ex)
            {
                _session.ReportError(ex);
                throw;
            }
        }

        /// <summary>
        /// Sends an EOF to the remote host.
        /// </summary>
        public void SendEof()
        {
            try
            {
                lock (_writeLock)
                {
                    // Checked before logging so a repeated call neither logs nor sends;
                    // SendEofInternal takes the same lock again, which Monitor allows for the same
                    // thread.
                    if (_eofSent || _closeSent)
                        return;
                    _session.Log(SshLogMessageType.Debug, global::et.fi(569));
                    SendEofInternal();
                }
            }
            catch (Exception ex)
            {
                _session.ReportError(ex);
                throw;
            }
        }

        /// <summary>
        /// Sends a break to the remote host.
        /// </summary>
        /// <param name="length">Length of the break.</param>
        public void SendBreak(int length)
        {
            try
            {
                _session.LogFormat(SshLogMessageType.Debug, global::et.fi(462), new object[] { length });
                // Break length is sent as uint with no reply requested.
                SendMessage(new SshChannelRequest(_remoteId, global::et.fi(464), false, EncodingUtil.Default, new object[] { (uint)length }));
            }
            catch (Exception ex)
            {
                _session.ReportError(ex);
                throw;
            }
        }

        /// <summary>
        /// Requests a shell.
        /// </summary>
        public void RequestShell()
        {
            _session.Log(SshLogMessageType.Debug, global::et.fi(494));
            SendRequest(new SshChannelRequest(_remoteId, global::et.fi(504), true, EncodingUtil.Default, Array.Empty<object>()));
        }

        /// <summary>
        /// Requests execution of a command.
        /// </summary>
        /// <param name="command">Command to execute.</param>
        public void RequestExec(string command)
        {
            // The public overload encodes the command with the session's encoding; the internal
            // one lets a caller choose another.
            RequestExec(command, _session.Encoding);
        }

        internal void RequestExec(string command, Encoding encoding)
        {
            _session.LogFormat(SshLogMessageType.Debug, global::et.fi(502), new object[] { command });
            SendRequest(new SshChannelRequest(_remoteId, global::et.fi(415), true, encoding, new object[] { command }));
        }

        /// <summary>
        /// Requests a subsystem.
        /// </summary>
        /// <param name="subsystem">Subsystem name.</param>
        public void RequestSubsystem(string subsystem)
        {
            _session.LogFormat(SshLogMessageType.Debug, global::et.fi(404), new object[] { subsystem });
            SendRequest(new SshChannelRequest(_remoteId, global::et.fi(440), true, EncodingUtil.Default, new object[] { subsystem }));
        }

        /// <summary>
        /// Closes the channel and sends an eof to the remote host.
        /// </summary>
        public void Close()
        {
            try
            {
                bool eofWasSent;
                bool closeWasSent;
                lock (_writeLock)
                {
                    // Already Closed means the peer's CLOSE was handled or the open never
                    // succeeded; nothing is sent.
                    if (_channelState == SshChannelState.Closed)
                    {
                        // nothing to close
                        return;
                    }

                    eofWasSent = _eofSent;
                    closeWasSent = _closeSent;
                    // Reads end at once and further writes are refused from now on.
                    _readFinished = true;
                    _eofSent = true;

                    if (_session.IsConnected())
                    {
                        // Grants the peer another 16 MiB (16,777,216 bytes) so data still in
                        // flight before it sees our CLOSE does not exceed the window checked in
                        // OnMessage. This must go out before _closeSent is set, because
                        // SendMessage refuses afterwards.
                        int increment = 16 * 1024 * 1024;
                        lock (_windowLock)
                        {
                            _localWindowSize += increment;
                        }
                        SendMessage(new SshWindowAdjustMessage(_remoteId, (uint)increment));
                    }

                    _closeSent = true;
                }

                // EOF and CLOSE go straight to the session, bypassing SendMessage, which would
                // refuse now that _closeSent is true. EOF is skipped if it was already sent.
                if (!closeWasSent)
                {
                    if (!eofWasSent)
                        _session.Send(new SshChannelMessage(SshMessageType.ChannelEof, _remoteId));
                    _session.Send(new SshChannelMessage(SshMessageType.ChannelClose, _remoteId));
                }
            }
            catch (Exception ex)
            {
                // Failures while closing are logged at Info level and not rethrown.
                _session.LogException(SshLogMessageType.Info, ex);
            }
        }

        /// <summary>
        /// Wait condition for CloseAndWait; only the peer's CLOSE, an open failure or a disconnect
        /// set the Closed state.
        /// </summary>
        private bool IsClosed(out object result, object unused)
        {
            result = null;
            return _channelState == SshChannelState.Closed;
        }

        /// <summary>
        /// Closes the channel and waits until the remote party closes it as well.
        /// </summary>
        public void CloseAndWait()
        {
            Close();
            // Waits for the larger of the session timeout and 10000.
            _session.WaitFor<object, object>(new SshSession.WaitCondition<object, object>(IsClosed), Math.Max(_session.Timeout, 10000), SshSession.WaitOptions.CheckConnection, null, null, null);
        }

        /// <summary>
        /// Returns a stream for reading and writing channel data.
        /// </summary>
        public SshStream GetStream()
        {
            return new SshChannelStream(this);
        }

        /// <summary>
        /// Gets the number of bytes received and not read yet.
        /// </summary>
        public int Available
        {
            // Counts only bytes in the read buffer; extended data that is not merged is not
            // included.
            get { return _localStream.Count; }
        }

        /// <summary>
        /// Returns the number of bytes available for reading without waiting.
        /// </summary>
        public int CheckAvailable()
        {
            // Zero-time poll. The -1 that marks a closed channel is reported as 0 bytes.
            int result = PollInternal(0, SocketSelectMode.SelectRead);
            if (result >= 0)
                return result;
            return 0;
        }

        private int PollInternal(int microSeconds, SocketSelectMode mode)
        {
            try
            {
                // Buffered data is returned without waiting. Otherwise microseconds are turned
                // into milliseconds by integer division, so 1500 becomes 1 and anything under 1000
                // becomes 0.
                int available = _localStream.Count;
                if (available > 0)
                    return available;
                return WaitForData(microSeconds / 1000);
            }
            catch (Exception ex)
            {
                _session.ReportError(ex);
                throw;
            }
        }

        /// <summary>
        /// Determines the status of the channel.
        /// </summary>
        /// <param name="microSeconds">Time to wait for a response, in microseconds.</param>
        /// <param name="mode">Mode of polling.</param>
        public bool Poll(int microSeconds, SocketSelectMode mode)
        {
            // True for buffered data and also for -1 from a closed channel.
            return PollInternal(microSeconds, mode) != 0;
        }

        private bool ShouldAdjustWindow()
        {
            // Reopen the window only when less than a quarter of the buffer capacity remains in it
            // and less than a quarter of the capacity is unread. For capacity 131072 the threshold
            // is 32768: a window of 20000 with 10000 unread qualifies, while 40000 unread does not
            // until the reader drains it.
            int threshold = _localStream.Capacity / 4;
            if (_localWindowSize < threshold)
                return _localStream.Count < threshold;
            return false;
        }

        private void AdjustWindow()
        {
            int newWindowSize = 0;
            int increment = 0;
            lock (_windowLock)
            {
                if (ShouldAdjustWindow())
                {
                    // Raises the window to the buffer's free space, so the peer can never send
                    // more than the buffer can hold. For free space 121072 and window 20000 the
                    // increment is 101072, giving a window of 121072.
                    increment = _localStream.FreeSpace - _localWindowSize;
                    _localWindowSize += increment;
                    newWindowSize = _localWindowSize;
                }
            }

            // Zero or negative means no adjustment was due.
            if (increment <= 0)
                return;

            _session.LogFormat(SshLogMessageType.Debug, global::et.fi(434), new object[] { newWindowSize - increment, newWindowSize });

            lock (_writeLock)
            {
                // No adjustment is sent once the channel is closing; the window counter has
                // already been raised.
                if (_closeSent)
                    return;
                SendMessage(new SshWindowAdjustMessage(_remoteId, (uint)increment));
            }
        }

        /// <summary>
        /// Read wait condition: wakes on close, on data, or when the window needs reopening. In the
        /// last case the reader can return with 0 bytes while the channel is still open, and
        /// AdjustWindow then sends the increase.
        /// </summary>
        private bool HasDataOrClosed(out object result, object unused)
        {
            result = null;
            if (_closeSent || _channelState == SshChannelState.Closed)
                return true;

            lock (_windowLock)
            {
                if (ShouldAdjustWindow())
                    return true;
            }

            return _localStream.Count != 0;
        }

        /// <summary>
        /// Reads data from the channel into the array.
        /// </summary>
        /// <param name="buffer">Array where data from the channel are read.</param>
        /// <param name="offset">Index in <paramref name="buffer"/> where data are to <em>start</em> being read.</param>
        /// <param name="count">Maximum number of bytes to read.</param>
        /// <returns>Count of read bytes.</returns>
        public int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                return ReadInternal(buffer, offset, count);
            }
            catch (Exception ex)
            {
                _session.ReportError(ex);
                throw;
            }
        }

        internal int ReadInternal(byte[] buffer, int offset, int count)
        {
            SshChannelState state = _channelState;
            // Reading is allowed when Open, and when Closed so remaining buffered data can still
            // be drained; any other state, such as still opening, is an error.
            if (state != SshChannelState.Open && state != SshChannelState.Closed)
                throw new SshException(SshExceptionStatus.OperationFailure, global::et.fi(354));

            if (count == 0)
                return 0;

            if (_readFinished)
                return 0;

            // _readLock serialises readers, so the read, the single wait and the re-read are not
            // interleaved with another reader.
            lock (_readLock)
            {
                // First take whatever is buffered; wait only if that is nothing.
                int read = _localStream.Read(buffer, offset, count);
                offset += read;
                count -= read;
                if (read == 0)
                {
                    Wait<object, object>(new SshSession.WaitCondition<object, object>(HasDataOrClosed), null);
                    int more = _localStream.Read(buffer, offset, count);
                    // Nothing after the wait on a closed channel means end of stream; later reads
                    // then return 0 without waiting.
                    if (more == 0 && _channelState == SshChannelState.Closed)
                        _readFinished = true;
                    read += more;
                }
                // Every read frees buffer space, so the window is checked afterwards.
                AdjustWindow();
                return read;
            }
        }

        private bool HasRemoteWindow(out object result, int required)
        {
            result = null;
            // A closing channel ends the wait so the writer reaches the close check in
            // WriteInternal and fails there.
            if (_closeSent || _channelState == SshChannelState.Closed)
                return true;

            lock (_remoteWindowLock)
            {
                // Cast to long so the unsigned window and signed requirement compare without sign
                // problems.
                if ((long)_remoteWindowSize < required)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Writes data from the array to the channel.
        /// </summary>
        /// <param name="buffer">Array with data to be written to the channel.</param>
        /// <param name="offset">Index in <paramref name="buffer"/> where data to be sent <em>start</em>.</param>
        /// <param name="count">Number of bytes to send.</param>
        /// <returns>Count of sent bytes.</returns>
        public int Write(byte[] buffer, int offset, int count)
        {
            try
            {
                return WriteInternal(buffer, offset, count);
            }
            catch (Exception ex)
            {
                _session.ReportError(ex);
                throw;
            }
        }

        internal int WriteInternal(byte[] buffer, int offset, int count)
        {
            SshChannelState state = _channelState;
            // Writing needs an Open channel. A channel that is still opening and a closed one give
            // different errors.
            if (state != SshChannelState.Open)
            {
                if (state != SshChannelState.Closed)
                    throw new SshException(SshExceptionStatus.OperationFailure, global::et.fi(354));
                throw new SshException(SshExceptionStatus.OperationFailure, global::et.fi(785));
            }

            // A zero-byte write sends nothing but still fails if the session is no longer active.
            if (count == 0)
            {
                if (!_session.IsActive)
                    throw new SshException(SshExceptionStatus.OperationFailure, global::et.fi(785));
                return 0;
            }

            int total = count;
            while (count > 0)
            {
                uint window;
                lock (_remoteWindowLock)
                {
                    window = _remoteWindowSize;
                }

                // With no window left, block until the peer grants at least 1 byte or the channel
                // closes.
                if (window == 0)
                {
                    _session.Log(SshLogMessageType.Debug, global::et.fi(256));
                    Wait<object, int>(new SshSession.WaitCondition<object, int>(HasRemoteWindow), 1);
                    lock (_remoteWindowLock)
                    {
                        window = _remoteWindowSize;
                    }
                }

                // Each packet is capped by the count left, the negotiated packet size and the
                // current window. For example, 100000 bytes with packet size 32768 and window
                // 50000 send 32768, then 17232, then wait for a window adjust.
                int chunk = Math.Min(count, _remoteMaxPacketSize);
                chunk = (int)Math.Min((uint)chunk, window);

                try
                {
                    lock (_writeLock)
                    {
                        // Checked under _writeLock so no data follows our EOF or CLOSE.
                        if (_closeSent || _eofSent)
                            throw new SshException(SshExceptionStatus.OperationFailure, global::et.fi(785));
                        _session.Send(new SshChannelDataMessage(_remoteId, buffer, offset, chunk));
                    }
                }
                catch (SshException)
                {
                    // A send failing because the session dropped marks the channel Closed before
                    // the error is rethrown.
                    if (_session.State == SshSessionState.Disconnected)
                        _channelState = SshChannelState.Closed;
                    throw;
                }

                lock (_remoteWindowLock)
                {
                    // The window is reduced only after a successful send, by the bytes actually
                    // sent.
                    _remoteWindowSize -= (uint)chunk;
                }

                offset += chunk;
                count -= chunk;
            }

            // On success the whole count is always written, across as many packets and waits as
            // needed.
            return total;
        }

        public override string ToString()
        {
            // Shows the local channel id.
            return _localId.ToString();
        }

        /// <summary>
        /// Closes the SSH channel.
        /// </summary>
        public void Dispose()
        {
            // Dispose only starts the close; it does not wait for the peer's CLOSE as CloseAndWait
            // does.
            Close();
            GC.SuppressFinalize(this);
        }

        private void OnWorkItem(object state)
        {
            // Thread-pool entry point queued by RaiseDataReceived.
            DispatchEvents();
        }
    }
}
