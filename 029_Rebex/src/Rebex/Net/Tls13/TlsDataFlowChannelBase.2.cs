/*
 * Implements the shared core of a TLS 1.3 data channel. Send, receive and shutdown calls become
 * pending send or receive messages, each paired with a MessageProcessing from the supplied factory
 * and kept in a pending list until ProcessTlsMessageAsync removes it or CancelPendingMessages
 * moves it aside. Received application data is copied into the caller's destination, or held in
 * pooled segments that later reads drain through TransferInboundData. HandleErrorAsync separates
 * closure alerts, remote closure and end of data from failures that invalidate the channel and
 * record the error in the shared TlsChannelState. Derived classes supply the I/O sequencing, the
 * record reading and writing, and the concrete message types.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Tls13.AlertProtocol;
using StringHelper = global::Rebex.StringUtil;
#pragma warning disable 1591

namespace Rebex.Net.Tls13 {

    /// <summary>
    /// Many entry points call OnOperationStarting first, so a subclass can hook every operation;
    /// PerformIORetrySequence decides how the queued actions are run.
    /// </summary>
    internal abstract class TlsDataFlowChannelBase : IDataFlowChannel, IReadableDataFlowChannel, IWritableDataFlowChannel, IShutdownableChannel, IReceivedRecordHandler, ISentRecordHandler, IDisposable, IAsyncDisposableChannel, IEncryptionChangeTarget
    {
        /// <summary>
        /// Thrown by PrepareSend when a handshake or alert record has no bytes; empty application
        /// data is still allowed.
        /// </summary>
        public const string EmptyHandshakeDataMessage = "Send operation failed. Data for handshake message/alert should not be empty.";

        public const int RetryCount = 3;

        /// <summary>
        /// Formatted once with the type name and passed to State.Assert by AssertNotDisposed.
        /// </summary>
        private static readonly string DisposedMessage = StringHelper.Format("TLS 1.3: Cannot access a disposed instance ({0}).", "TlsDataFlowChannelBase");

        /// <summary>
        /// The close_notify record is encoded once at type initialization and shared by every
        /// instance; PerformClosureAlertSending hands it to CreateSendMessage.
        /// </summary>
        protected static readonly TlsMessageWriteInformation CloseNotifyWriteInformation = CreateCloseNotifyWriteInformation();

        /// <summary>
        /// Passed to the State failure checks so a failed or ended channel surfaces as a general
        /// TLS 1.3 exception.
        /// </summary>
        protected static readonly Func<Exception, Exception> GeneralExceptionFactory = Tls13Exception.CreateGeneralTls13Exception;

        /// <summary>
        /// Unread remainder of the segment TransferInboundData is currently draining.
        /// </summary>
        private PooledSegment<byte> _currentInbound;
        /// <summary>
        /// Whole pooled segment that _currentInbound was cut from, kept so that the full buffer is
        /// returned to BufferPool once the remainder is empty.
        /// </summary>
        private PooledSegment<byte> _currentInboundBuffer;
        /// <summary>
        /// Starts at -1 so that the first IncrementMessageIndex returns 0.
        /// </summary>
        private long _messageIndex;
        /// <summary>
        /// ReadFlag of the last received message, reused by PrepareReceive for the next receive
        /// message.
        /// </summary>
        private bool _lastReadFlag;
        /// <summary>
        /// Send message last prepared by PrepareSend. ProcessTlsMessageAsync clears it when the
        /// message with the same Id finishes, and ChangeWriteEncryptionAsync uses it to defer key
        /// disposal.
        /// </summary>
        private SendTlsMessage _currentSendMessage;
        /// <summary>
        /// Messages taken out of the pending list by CancelPendingMessages, accumulated with
        /// Concat.
        /// </summary>
        private IEnumerable<TlsMessage> _cancelledMessages;
        private readonly TlsChannelState _state;
        private readonly Func<TlsMessage, MessageProcessing> _createMessageProcessing;
        /// <summary>
        /// Inbound segments waiting behind _currentInbound, in arrival order.
        /// </summary>
        private readonly Queue<PooledSegment<byte>> _inboundTraffic;
        /// <summary>
        /// Messages created by the Prepare and Create methods that are not yet finished.
        /// </summary>
        private readonly List<PendingTlsMessage> _pendingMessages;
        private readonly TlsTimeouts _timeouts;
        private readonly int _bufferChunkSize;
        /// <summary>
        /// Write keys for outgoing records; Empty until ChangeWriteEncryptionAsync installs a
        /// value.
        /// </summary>
        private ModificationContainer<CompleteTlsEncryptionInformation> _writeEncryptionInformation;
        /// <summary>
        /// Set when PrepareReceive creates a receive message, and reset by ClearReceivePending.
        /// </summary>
        private bool _receivePending;

        public abstract string ChannelLoggingName { get; }

        protected abstract bool IsClientSide { get; }

        public abstract Task<int> WaitForDataAsync();

        protected abstract Task<int> PerformIORetrySequence(IoAction ioAction, WaitHandleMap<int> map, IoRetryMode mode);

        protected abstract Task<int> PerformReceive(PooledSegment<byte> data, IoRetryMode mode, CancellationToken cancellationToken, TimeSpan timeout);

        protected abstract Task<int> PerformSend(TlsMessageWriteInformation sendDataInfo, ModificationContainer<CompleteTlsEncryptionInformation> writeEncryptionInformation, ModificationContainer<CompleteTlsEncryptionInformation> nextWriteEncryptionInformation, bool flag);

        protected abstract Task<int> WriteMessageAsync(Outcome<SendTlsMessage> message, MessageProcessing processing);

        protected abstract Task<Task> StartDisposeAsync();

        protected abstract ReceiveTlsMessage CreateReceiveMessage(PooledSegment<byte> destination, ModificationContainer<CompleteTlsEncryptionInformation> encryptionInformation, WaitHandleMap<int> map, CancellationToken cancellationToken, TimeSpan timeout, bool readFlag);

        protected abstract SendTlsMessage CreateSendMessage(TlsMessageWriteInformation sendDataInfo, ModificationContainer<CompleteTlsEncryptionInformation> encryptionInformation, WaitHandleMap<int> map, CancellationToken cancellationToken);

        protected abstract Task<int> ReadMessageAsync(Outcome<ReceiveTlsMessage> message, MessageProcessing processing);

        /// <summary>
        /// Throws ArgumentNullException when no data is given. The InvalidateChannel callback is
        /// adapted to a Func returning a Task, and LastSendTask starts completed, so ShutdownAsync
        /// does not wait when nothing has been sent.
        /// </summary>
        protected TlsDataFlowChannelBase(TlsDataFlowChannelData tlsDataFlowChannelData)
        {
            if (tlsDataFlowChannelData == null) throw new ArgumentNullException("tlsDataFlowChannelData");
            _bufferChunkSize = tlsDataFlowChannelData.BufferChunkSize;
            _state = new TlsChannelState();
            WriteEncryptionInformation = ModificationContainer<CompleteTlsEncryptionInformation>.Empty;
            Logger = tlsDataFlowChannelData.Logger;
            _createMessageProcessing = tlsDataFlowChannelData.CreateMessageProcessing;
            InvalidateChannel = DelegateConverter.ToFunc<TlsError, MessageProcessing>(tlsDataFlowChannelData.InvalidateChannel);
            _timeouts = tlsDataFlowChannelData.Settings.Timeouts;
            _inboundTraffic = new Queue<PooledSegment<byte>>();
            LastSendTask = new AtomicReference<Task>(CompletedTask.Instance);
            _messageIndex = -1L;
            _pendingMessages = new List<PendingTlsMessage>();
            ReceivePending = false;
            DataFlowChannelCts = new CancellationTokenSource();
            InternalDataFlowChannelCts = new CancellationTokenSource();
            _cancelledMessages = Enumerable.Empty<TlsMessage>();
            _currentInbound = _currentInboundBuffer = PooledSegment<byte>.Empty;
        }

        public int BufferChunkSize
        {
            get { return _bufferChunkSize; }
        }

        protected TlsChannelState State
        {
            get { return _state; }
        }

        /// <summary>
        /// Cancelled by CancelPendingMessages and handed to every empty receive message.
        /// ProcessTlsMessageAsync never disposes this source or DataFlowChannelCts.
        /// </summary>
        protected CancellationTokenSource InternalDataFlowChannelCts { get; private set; }

        /// <summary>
        /// Cancelled in the finally block of ShutdownAsync, whether or not the shutdown succeeded.
        /// </summary>
        public CancellationTokenSource DataFlowChannelCts { get; private set; }

        protected Func<TlsMessage, MessageProcessing> CreateMessageProcessing
        {
            get { return _createMessageProcessing; }
        }

        protected Queue<PooledSegment<byte>> InboundTraffic 
        {
            get { return _inboundTraffic; }
        }

        /// <summary>
        /// Called last by InvalidateChannelInformation with the error and a processing object,
        /// which is NullMessageProcessing when none was given.
        /// </summary>
        protected Func<TlsError, MessageProcessing, Task> InvalidateChannel { get; private set; }

        protected ModificationContainer<CompleteTlsEncryptionInformation> WriteEncryptionInformation
        {
            get { return _writeEncryptionInformation; }
            set { _writeEncryptionInformation = value; }
        }

        protected TlsChannelLogger Logger { get; private set; }

        /// <summary>
        /// An empty segment completes with 0 at once and never reaches PerformReceive. Other
        /// receives use the operation timeout and no cancellation token.
        /// </summary>
        public virtual Task<int> ReceiveAsync(ArraySegment<byte> data)
        {
            if (data.Count == 0) return CompletedTask.Zero;
            return PerformReceive((PooledSegment<byte>)data, IoRetryMode.Normal, CancellationToken.None, _timeouts.OperationTimeout);
        }

        /// <summary>
        /// Sends the bytes as application data with no change of write keys and a false flag.
        /// </summary>
        public virtual Task<int> SendAsync(ArraySegment<byte> data)
        {
            return SendDataAsync(new TlsMessageWriteInformation(data, ContentType.ApplicationData), ModificationContainer<CompleteTlsEncryptionInformation>.Empty, ModificationContainer<CompleteTlsEncryptionInformation>.Empty, false);
        }

        /// <summary>
        /// Only the caller that wins TryBeginClose performs the shutdown; later callers just await
        /// CloseTask. The steps are: wait for the last send, send close_notify through the retry
        /// sequence, then wait for CloseTask up to CloseTimeout. Any failure is only logged, and
        /// the finally block always signals closed and cancels DataFlowChannelCts.
        /// </summary>
        public virtual async Task ShutdownAsync()
        {
            if (!State.TryBeginClose())
            {
                await State.CloseTask.ConfigureAwait(false);
                return;
            }

            try
            {
                try
                {
                    WaitHandleMap<int> closeMap = null;
                    Logger.Write(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - awaiting last send task.");

                    try
                    {
                        // A failed earlier send is only logged, so close_notify is still
                        // attempted.
                        await LastSendTask.Value.ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(LogLevel.Verbose, "TLS", ex.ToString());
                    }

                    closeMap = new WaitHandleMap<int>();
                    // closeMap is both the map that the retry sequence waits on and the one that
                    // PerformClosureAlertSending completes, with -1 when nothing can be sent.
                    await PerformIORetrySequence(async () => await PerformClosureAlertSending(closeMap).ConfigureAwait(false), closeMap, IoRetryMode.Normal).ConfigureAwait(false);
                    await TaskTimeout.WithTimeout(State.CloseTask, _timeouts.CloseTimeout).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    TlsLogging.Write(Logger, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while shutdown: {0}", new object[] { ex });
                }
            }
            finally
            {
                State.SignalClosed();
                DataFlowChannelCts.Cancel();
            }
        }

        /// <summary>
        /// Uses the configured operation timeout.
        /// </summary>
        public virtual Task<int> ReceiveAsync(IoRetryMode mode)
        {
            return ReceiveAsync(mode, _timeouts.OperationTimeout);
        }

        /// <summary>
        /// Passes an empty destination, so this call copies no bytes into a caller buffer.
        /// </summary>
        public Task<int> ReceiveAsync(IoRetryMode mode, TimeSpan timeout)
        {
            return PerformReceive(PooledSegment<byte>.Empty, mode, CancellationToken.None, timeout);
        }

        /// <summary>
        /// Delivers one received record to its pending receive message. A discarded request
        /// completes with -1. Non-empty application data is either queued (result -255) when the
        /// message is abandoned, or copied into the request's destination. For an empty application
        /// record, or a non-data record on a message that is still active, the client side posts a
        /// fresh read with the same destination, map, token and timeout, and the server side
        /// completes with -2. Failures are set on the message and invalidate the channel.
        /// </summary>
        public async Task ProcessInboundTrafficMessage(ReceivedTlsRecord receivedMessage)
        {
            OnOperationStarting();
            if (receivedMessage == null)
                throw new ArgumentNullException("receivedMessage");
            if (receivedMessage.Request.Kind == TlsMessageKind.Discarded)
            {
                receivedMessage.Request.Complete(-1);
                return;
            }

            ReceiveTlsMessage message = receivedMessage.Message;
            // Stored before processing, so that the next PrepareReceive reuses the flag of this
            // record.
            _lastReadFlag = message.ReadFlag;
            Exception error = null;
            try
            {
                State.HasActivity = true;
                PooledSegment<byte> data = receivedMessage.Data;
                int result = 0;
                if (receivedMessage.ContentType == ContentType.ApplicationData)
                {
                    if (data.IsEmpty)
                    {
                        Logger.Write(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Received empty application data.");
                        if (IsClientSide)
                        {
                            ReceivePreparation next = PrepareReceive(message.Destination, WriteEncryptionInformation, message.Map, message.CancellationToken, message.Timeout);
                            await ReadMessageAsync((Outcome<ReceiveTlsMessage>)next.Message, next.Processing).ConfigureAwait(false);
                        }
                        else
                        {
                            message.Complete(-2);
                        }
                        return;
                    }

                    // result is still 0 here, so the choice depends only on the message being
                    // abandoned.
                    if (ShouldQueueData(message, result, data))
                    {
                        result = -255;
                        EnqueueInbound(data);
                    }
                    else
                    {
                        result = TransferInboundData(receivedMessage.Request.Destination, data);
                    }
                    message.MarkDataReceived();
                }
                else
                {
                    // For example, a record whose message does not complete with success gives -1.
                    // It is used only when the message is abandoned; otherwise the read is
                    // reissued or completed with -2 below.
                    result = message.CompletesWithSuccess ? 1 : -1;
                    if (IsActive(message))
                    {
                        if (IsClientSide)
                        {
                            ReceivePreparation next = PrepareReceive(message.Destination, WriteEncryptionInformation, message.Map, message.CancellationToken, message.Timeout);
                            await ReadMessageAsync((Outcome<ReceiveTlsMessage>)next.Message, next.Processing).ConfigureAwait(false);
                        }
                        else
                        {
                            message.Complete(-2);
                        }
                        return;
                    }
                }

                // Completes the message before ReceivePending is reset.
                message.Complete(result);
                await ClearReceivePending().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                error = ex;
            }

            if (error != null)
            {
                message.SetError(error);
                await PerformExceptionAction(error, message.Map, null).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Completes the send message with the write result. If completion throws, the channel is
        /// invalidated and the message's map is faulted.
        /// </summary>
        public async Task ProcessSentMessage(SentTlsRecord sendMessage)
        {
            OnOperationStarting();
            if (sendMessage == null)
                throw new ArgumentNullException("sendMessage");

            SendTlsMessage message = sendMessage.Message;
            Exception error = null;
            try
            {
                State.HasActivity = true;
                message.Complete(sendMessage.Result);
            }
            catch (Exception ex)
            {
                error = ex;
            }

            if (error != null)
                await PerformExceptionAction(error, message.Map, null).ConfigureAwait(false);
        }

        /// <summary>
        /// A failed SendAsync first invalidates the channel, using the message's own processing,
        /// and then faults the message's Completion. FinalizeSending runs in every case after a
        /// non-null message, and any exception it throws is discarded.
        /// </summary>
        public async Task SendMessageAsync(IWritableTlsMessage message)
        {
            OnOperationStarting();
            Exception error = null;
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            try
            {
                await message.SendAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                error = ex;
            }

            if (error != null)
            {
                await PerformExceptionAction(error, message.Completion, message.GetProcessing()).ConfigureAwait(false);
                message.Completion.SetException(error);
            }

            try
            {
                message.FinalizeSending();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fails early when the channel state has already failed, before PerformSend is reached.
        /// </summary>
        public virtual Task<int> SendDataAsync(TlsMessageWriteInformation sendDataInfo, ModificationContainer<CompleteTlsEncryptionInformation> writeEncryptionInformation, ModificationContainer<CompleteTlsEncryptionInformation> nextWriteEncryptionInformation, bool flag)
        {
            ThrowIfFailed();
            return PerformSend(sendDataInfo, writeEncryptionInformation, nextWriteEncryptionInformation, flag);
        }

        /// <summary>
        /// Same as the four-argument overload with the flag set to false.
        /// </summary>
        public Task<int> SendDataAsync(TlsMessageWriteInformation sendDataInfo, ModificationContainer<CompleteTlsEncryptionInformation> writeEncryptionInformation, ModificationContainer<CompleteTlsEncryptionInformation> nextWriteEncryptionInformation)
        {
            return SendDataAsync(sendDataInfo, writeEncryptionInformation, nextWriteEncryptionInformation, false);
        }

        /// <summary>
        /// Within the retry sequence, creates an empty receive message with the next index and the
        /// internal token source, builds its processing and registers it as pending. The returned
        /// value is whatever the action assigned, so it stays null if the action never ran.
        /// </summary>
        public virtual async Task<MessageProcessing> CreateReadProcessingAsync()
        {
            MessageProcessing processing;
            OnOperationStarting();
            processing = null;
            await PerformIORetrySequence(() =>
            {
                EmptyReceiveTlsMessage message = CreateEmptyReceiveMessage();
                processing = _createMessageProcessing(message);
                AddPendingMessage(message);
                return CompletedTask.Instance;
            }, IoRetryMode.Normal).ConfigureAwait(false);
            return processing;
        }

        /// <summary>
        /// Awaited by ShutdownAsync before close_notify is sent, and attached to the exception
        /// raised on remote closure in HandleErrorAsync.
        /// </summary>
        protected AtomicReference<Task> LastSendTask { get; private set; }

        protected bool ReceivePending
        {
            get { return _receivePending; }
            set { _receivePending = value; }
        }

        protected long MessageIndex
        {
            get { return _messageIndex; }
            set { _messageIndex = value; }
        }

        protected IEnumerable<TlsMessage> CancelledMessages
        {
            get { return _cancelledMessages; }
            set { _cancelledMessages = value; }
        }

        protected TlsTimeouts Timeouts
        {
            get { return _timeouts; }
        }

        /// <summary>
        /// Runs in Immediate mode. Old keys are released and disposed at once when no message is
        /// pending or no send is current. Otherwise the current send message is told to defer their
        /// disposal, which leaves it holding the keys it was created with. Then the new keys are
        /// installed.
        /// </summary>
        public virtual Task ChangeWriteEncryptionAsync(ModificationContainer<CompleteTlsEncryptionInformation> encryptionInformation)
        {
            return PerformIORetrySequence(() =>
            {
                ModificationContainer<CompleteTlsEncryptionInformation> current = WriteEncryptionInformation;
                if (current.HasValue)
                {
                    if (_pendingMessages.Count == 0 || _currentSendMessage == null)
                        WriteEncryptionInformation.GetValue().Release().Dispose();
                    else
                        _currentSendMessage.DeferEncryptionDisposal();
                }
                WriteEncryptionInformation = encryptionInformation;
                return CompletedTask.Instance;
            }, IoRetryMode.Immediate);
        }

        /// <summary>
        /// Does nothing here.
        /// </summary>
        public virtual void Flush()
        {
        }

        /// <summary>
        /// Blocks the caller until DisposeAsync finishes.
        /// </summary>
        public void Dispose()
        {
            DisposeAsync().AsBlockingTask().Wait();
        }

        /// <summary>
        /// StartDisposeAsync yields a second task, and each stage is bounded by CloseTimeout. For
        /// example, a 5 s CloseTimeout can give up to 10 s of waiting in total.
        /// </summary>
        public async Task DisposeAsync()
        {
            Task pendingTask = await TaskTimeout.WithTimeout<Task>(StartDisposeAsync(), _timeouts.CloseTimeout).ConfigureAwait(false);
            await TaskTimeout.WithTimeout(pendingTask, _timeouts.CloseTimeout).ConfigureAwait(false);
        }

        /// <summary>
        /// When the channel is not established or closure sending is disabled, both the given map
        /// and the writer map get -1 and nothing is sent. Otherwise a close_notify send message is
        /// registered as pending and written. The client awaits the write, while the server starts
        /// it without waiting and completes its map with -1 at once, using TrySetResult in case the
        /// map is already set. Any exception faults both maps.
        /// </summary>
        protected virtual async Task PerformClosureAlertSending(WaitHandleMap<int> map)
        {
            WaitHandleMap<int> writerMap = State.WriterMap;
            try
            {
                if (!State.IsEstablished || !State.Closure.CanSend)
                {
                    map.SetResult(-1);
                    writerMap.SetResult(-1);
                    return;
                }

                // The alert travels as an error outcome. IsIgnorableError treats a closure alert
                // on a CloseNotify-kind message as harmless.
                Outcome<SendTlsMessage> closeNotify = CreateCloseNotifyOutcome();
                SendTlsMessage message = CreateSendMessage(CloseNotifyWriteInformation, ModificationContainer<CompleteTlsEncryptionInformation>.Empty, map, CancellationToken.None);
                MessageProcessing processing = _createMessageProcessing(message);
                AddPendingMessage(message);
                if (IsClientSide)
                {
                    await WriteMessageAsync(closeNotify, processing).ConfigureAwait(false);
                }
                else
                {
                    WriteMessageAsync(closeNotify, processing).Forget();
                    map.TrySetResult(-1);
                }
            }
            catch (Exception ex)
            {
                map.SetException(ex);
                writerMap.SetException(ex);
            }
        }

        /// <summary>
        /// Wraps a warning-level close_notify alert in a TlsError and returns it as a failed
        /// outcome.
        /// </summary>
        protected Outcome<SendTlsMessage> CreateCloseNotifyOutcome()
        {
            return Outcome.FromError<SendTlsMessage>(new TlsError(CreateCloseNotifyAlert()));
        }

        /// <summary>
        /// Virtual, so a subclass can extend it; the base only resets the flag and completes at
        /// once.
        /// </summary>
        protected virtual Task ClearReceivePending()
        {
            ReceivePending = false;
            return CompletedTask.Instance;
        }

        /// <summary>
        /// Uses the action's own Completion map as the map to wait on.
        /// </summary>
        protected virtual Task<int> PerformIORetrySequence(Func<Task> ioActionInSequence, IoRetryMode mode)
        {
            DelegateIoAction ioAction = new DelegateIoAction(ioActionInSequence);
            return PerformIORetrySequence(ioAction, ioAction.Completion, mode);
        }

        /// <summary>
        /// The caller supplies the map, which lets the action itself set the result, as
        /// ShutdownAsync does.
        /// </summary>
        protected virtual Task<int> PerformIORetrySequence(Func<Task> ioActionInSequence, WaitHandleMap<int> map, IoRetryMode mode)
        {
            return PerformIORetrySequence(new DelegateIoAction(ioActionInSequence), map, mode);
        }

        /// <summary>
        /// Logs the error, wraps it as a TLS 1.3 exception and invalidates the channel with the
        /// original exception. The finally block faults the map with the wrapped error, or with the
        /// original one if wrapping threw, because error starts as the original.
        /// </summary>
        protected Task PerformExceptionAction(Exception exception, WaitHandleMap<int> map, MessageProcessing processing = null)
        {
            Exception error = exception;
            try
            {
                TlsLogging.Write(Logger, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", new object[] { exception });
                error = Tls13Exception.WrapAsTls13Exception(exception);
                return InvalidateChannelInformation(exception, processing);
            }
            finally
            {
                if (map != null)
                    map.SetException(error);
            }
        }

        /// <summary>
        /// Returns the current buffer and every queued segment to the pool, emptying the queue.
        /// </summary>
        protected void ReleaseInboundBuffers()
        {
            BufferPool.Return(_currentInboundBuffer);
            while (_inboundTraffic.Count > 0)
            {
                PooledSegment<byte> segment = _inboundTraffic.Dequeue();
                BufferPool.Return(segment);
            }
        }

        /// <summary>
        /// Invalidating the state and cancelling pending messages may fail, but such failures are
        /// only logged. The finally block still records the error and signals closed before the
        /// InvalidateChannel callback runs.
        /// </summary>
        protected Task InvalidateChannelInformation(Exception exception, MessageProcessing processing)
        {
            try
            {
                try
                {
                    State.Invalidate();
                    CancelPendingMessages();
                }
                catch (Exception ex)
                {
                    TlsLogging.Write(Logger, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while invalidating channel: {0}", new object[] { ex });
                }
            }
            finally
            {
                State.Error = (ModificationContainer<Exception>)exception;
                State.SignalClosed();
            }

            return InvalidateChannel((TlsError)exception, processing ?? NullMessageProcessing.Instance);
        }

        /// <summary>
        /// The pending list is copied with ToArray before it is cleared. Concat is lazy, so without
        /// the copy, Clear would also empty what CancelledMessages returns.
        /// </summary>
        protected virtual void CancelPendingMessages()
        {
            InternalDataFlowChannelCts.Cancel();
            if (_pendingMessages.Count > 0)
                _cancelledMessages = _cancelledMessages.Concat<TlsMessage>(_pendingMessages.ToArray());
            _pendingMessages.Clear();
        }

        /// <summary>
        /// For example, queued segments of 100 and 50 bytes plus 20 unread bytes in the current
        /// segment give 170.
        /// </summary>
        protected int GetAvailableInboundCount()
        {
            return _inboundTraffic.Sum(segment => segment.Count) + _currentInbound.Count;
        }

        protected virtual void AddPendingMessage(PendingTlsMessage message)
        {
            _pendingMessages.Add(message);
        }

        protected virtual void RemovePendingMessage(PendingTlsMessage message)
        {
            _pendingMessages.Remove(message);
        }

        /// <summary>
        /// Uses a default segment, the chunk size, the next message index and the internal token
        /// source.
        /// </summary>
        protected virtual EmptyReceiveTlsMessage CreateEmptyReceiveMessage()
        {
            return new EmptyReceiveTlsMessage(default(PooledSegment<byte>), BufferChunkSize, IncrementMessageIndex(), InternalDataFlowChannelCts);
        }

        /// <summary>
        /// Pre-increment: starting from -1, the first call returns 0, then 1, and so on.
        /// </summary>
        protected virtual long IncrementMessageIndex()
        {
            return ++_messageIndex;
        }

        protected virtual void EnqueueInbound(PooledSegment<byte> data)
        {
            _inboundTraffic.Enqueue(data);
        }

        /// <summary>
        /// True while the current segment has unread bytes or any segment is queued.
        /// </summary>
        protected bool HasInboundData()
        {
            return !_currentInbound.IsEmpty || _inboundTraffic.Count > 0;
        }

        /// <summary>
        /// Runs the action against this channel. Only exceptions thrown synchronously are wrapped
        /// as general TLS 1.3 exceptions; a faulted returned task is passed on as it is.
        /// </summary>
        protected virtual Task ProcessGeneralTlsMessage(IoAction ioAction, MessageProcessing processing)
        {
            try
            {
                return ioAction.Execute(this);
            }
            catch (Exception ex)
            {
                throw Tls13Exception.CreateGeneralTls13Exception(ex);
            }
        }

        /// <summary>
        /// Copies buffered bytes, oldest first, into destination. Incoming data becomes the current
        /// segment when nothing is buffered, and is queued behind the rest otherwise, so order is
        /// kept. Each pass copies the smaller of the space left and the bytes left, and returns a
        /// drained buffer to the pool. For example, with a 10-byte destination, 4 bytes current and
        /// an 8-byte segment queued: copy 4, then dequeue and copy 6, return 10, leaving 2 bytes
        /// current.
        /// </summary>
        protected virtual int TransferInboundData(PooledSegment<byte> destination, PooledSegment<byte> incoming)
        {
            int transferred = 0;
            bool hasData = HasInboundData();
            if (!incoming.IsEmpty)
            {
                if (!hasData)
                {
                    _currentInbound = _currentInboundBuffer = incoming;
                    hasData = true;
                }
                else
                {
                    EnqueueInbound(incoming);
                }
            }

            int requested = destination.Length;
            while (hasData)
            {
                if (_currentInbound.IsEmpty)
                    _currentInbound = _currentInboundBuffer = _inboundTraffic.Dequeue();

                int count = Math.Min(destination.Count, _currentInbound.Count);
                PooledSegment<byte> chunk = _currentInbound.Slice(0, count);
                chunk.CopyTo(destination);
                transferred += count;
                _currentInbound = _currentInbound.Skip(count);
                if (_currentInbound.IsEmpty)
                {
                    BufferPool.Return(_currentInboundBuffer);
                    _currentInboundBuffer = PooledSegment<byte>.Empty;
                }

                // Stops as soon as the request is filled, and leaves any remainder buffered for
                // the next read.
                if (requested == transferred)
                    return transferred;

                destination = destination.Skip(count);
                hasData = HasInboundData();
            }

            return transferred;
        }

        /// <summary>
        /// When the caller's token cannot be cancelled, the channel source itself serves as the
        /// combined one. Otherwise a new linked source observes both. ProcessTlsMessageAsync
        /// disposes a message's source only when it is neither of the channel's own sources.
        /// </summary>
        protected static CancellationSources CreateCancellationSources(CancellationToken cancellationToken, CancellationTokenSource dataFlowCts)
        {
            CancellationTokenSource combinedCts = dataFlowCts;
            if (cancellationToken.CanBeCanceled)
                combinedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, dataFlowCts.Token);
            return new CancellationSources(dataFlowCts, combinedCts);
        }

        /// <summary>
        /// Calls to this method are removed from builds that do not define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        protected void AssertNotDisposed()
        {
            State.Assert<TlsDataFlowChannelBase>(DisposedMessage);
        }

        protected void ThrowIfFailed()
        {
            State.ThrowIfFailed(GeneralExceptionFactory);
        }

        /// <summary>
        /// Data already buffered stays readable after the channel fails or ends; only when nothing
        /// is buffered does the state check throw.
        /// </summary>
        protected void ThrowIfFailedWithoutData()
        {
            if (HasInboundData())
                return;
            State.ThrowIfFailedOrEnded(GeneralExceptionFactory);
        }

        /// <summary>
        /// Hook for subclasses; empty here.
        /// </summary>
        protected virtual void OnOperationStarting()
        {
        }

        /// <summary>
        /// Unless the processing is forced, an already completed message is skipped. An error
        /// outcome goes to HandleErrorAsync, while a value is executed and marked processed; either
        /// way the message then leaves the pending list. _currentSendMessage is cleared for a
        /// matching Id even on failure. Failures invalidate the channel before being set on the
        /// message.
        /// </summary>
        protected async Task ProcessTlsMessageAsync(Outcome<IoAction> outcome, MessageProcessing processing)
        {
            PendingTlsMessage message = processing.Message as PendingTlsMessage;
            Exception error = null;
            try
            {
                try
                {
                    if (!processing.IsForced && message.IsCompleted)
                        return;

                    if (outcome.IsError)
                    {
                        await HandleErrorAsync(outcome.Error, message, processing).ConfigureAwait(false);
                    }
                    else
                    {
                        await ProcessGeneralTlsMessage(outcome.Value, processing).ConfigureAwait(false);
                        processing.MarkProcessed();
                    }
                    RemovePendingMessage(message);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }
            finally
            {
                if (_currentSendMessage != null && _currentSendMessage.Id == message.Id)
                    _currentSendMessage = null;
            }

            try
            {
                if (error != null)
                {
                    await PerformExceptionAction(error, message.Map, null).ConfigureAwait(false);
                    message.SetError(error);
                }
            }
            finally
            {
                // Only sources created for this message are disposed; the two channel-wide sources
                // remain usable.
                if (!ReferenceEquals(message.Cts, InternalDataFlowChannelCts) && !ReferenceEquals(message.Cts, DataFlowChannelCts))
                    message.Cts.Dispose();
            }
        }

        /// <summary>
        /// Checks, in this order: a closure alert on a CloseNotify message completes with -1 and
        /// clears the close reason. Remote closure records the error, disables closure sending and
        /// completes with -3. End of data completes with 0. An unexpected non-closure error
        /// invalidates the channel. For a receive message, a closure alert marks the remote side
        /// closed, sends our close_notify if no close has begun, and completes with 0. Remaining
        /// cases then get the translated error.
        /// </summary>
        protected virtual async Task HandleErrorAsync(TlsError error, PendingTlsMessage message, MessageProcessing processing)
        {
            Exception failure = null;
            try
            {
                TlsLogging.Write(Logger, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", new object[] { error });
                Exception translated = TlsErrorClassifier.Translate(error, message);
                bool isClosureAlert = TlsErrorClassifier.IsClosureAlert(error);

                if (IsIgnorableError(message, isClosureAlert))
                {
                    State.SetCloseReason(null);
                    message.Complete(-1);
                    return;
                }

                if (TlsErrorClassifier.IsRemoteClosure(error))
                {
                    State.Error = error.ErrorContainer;
                    State.Closure.Disable();
                    ((IPendingTaskCarrier)translated).PendingTask = (Task)LastSendTask;
                    message.Complete(-3);
                    return;
                }

                if (TlsErrorClassifier.IsEndOfData(error))
                {
                    message.Complete(0);
                    return;
                }

                if (!TlsErrorClassifier.IsExpected(error, message) && !isClosureAlert)
                {
                    await PerformExceptionAction(translated, message.Map, processing).ConfigureAwait(false);
                }
                else if (message.Kind == TlsMessageKind.Receive)
                {
                    if (isClosureAlert)
                    {
                        State.MarkRemoteClosed();
                        WaitHandleMap<int> closeMap = new WaitHandleMap<int>();
                        // TryBeginClose ensures close_notify is sent at most once, even when
                        // ShutdownAsync runs as well.
                        if (State.TryBeginClose())
                            await PerformClosureAlertSending(closeMap).ConfigureAwait(false);
                        message.Complete(0);
                    }
                    else
                    {
                        await ClearReceivePending().ConfigureAwait(false);
                    }
                }

                message.SetError(translated);
            }
            catch (Exception ex)
            {
                failure = ex;
            }

            if (failure != null)
            {
                await PerformExceptionAction(failure, message.Map, null).ConfigureAwait(false);
                message.SetError(failure);
            }
        }

        /// <summary>
        /// Serves a read from the buffer when possible; otherwise creates a receive message. With a
        /// destination and buffered data, it copies into the destination, sets the map to the count
        /// and returns no message. With an empty destination and buffered data, it returns -255.
        /// Otherwise it registers a new receive message, sets ReceivePending and returns -1 along
        /// with the message.
        /// </summary>
        protected virtual ReceivePreparation PrepareReceive(PooledSegment<byte> destination, ModificationContainer<CompleteTlsEncryptionInformation> encryptionInformation, WaitHandleMap<int> map, CancellationToken cancellationToken, TimeSpan timeout)
        {
            ThrowIfFailedWithoutData();

            if (!destination.IsEmpty && HasInboundData())
            {
                int transferred = TransferInboundData(destination, PooledSegment<byte>.Empty);
                if (map != null)
                    map.SetResult(transferred);
                return new ReceivePreparation { Message = null, Result = transferred };
            }

            // With an empty destination, a failed or ended state throws unless
            // State.SuppressErrors is set.
            if (destination.IsEmpty && !State.SuppressErrors)
                State.ThrowIfFailedOrEnded(GeneralExceptionFactory);

            if (destination.IsEmpty && HasInboundData())
            {
                if (map != null)
                    map.SetResult(-255);
                return new ReceivePreparation { Message = null, Result = -255 };
            }

            ReceiveTlsMessage message = CreateReceiveMessage(destination, encryptionInformation, map, cancellationToken, timeout, _lastReadFlag);
            MessageProcessing processing = _createMessageProcessing(message);
            AddPendingMessage(message);
            ReceivePending = true;

            ReceivePreparation preparation = default(ReceivePreparation);
            preparation.Result = -1;
            preparation.Message = message;
            preparation.Processing = processing;
            return preparation;
        }

        /// <summary>
        /// Rejects a failed channel, a null request and an empty handshake or alert record. It then
        /// registers the send message as pending and makes it the current send, so that a key
        /// change during the write defers disposal.
        /// </summary>
        protected virtual SendPreparation PrepareSend(TlsMessageWriteInformation sendDataInfo, ModificationContainer<CompleteTlsEncryptionInformation> encryptionInformation, WaitHandleMap<int> map, CancellationToken cancellationToken)
        {
            ThrowIfFailed();

            if (sendDataInfo == null)
                throw new ArgumentNullException("sendDataInfo");
            PooledSegment<byte> data = sendDataInfo.Data;
            if (data.IsEmpty && (sendDataInfo.ContentType == ContentType.Handshake || sendDataInfo.ContentType == ContentType.Alert))
                throw new Tls13Exception(EmptyHandshakeDataMessage);

            SendTlsMessage message = CreateSendMessage(sendDataInfo, encryptionInformation, map, cancellationToken);
            _currentSendMessage = message;
            Outcome.FromValue<SendTlsMessage>(message);
            MessageProcessing processing = _createMessageProcessing(message);
            AddPendingMessage(message);

            SendPreparation preparation = default(SendPreparation);
            preparation.Message = message;
            preparation.Processing = processing;
            return preparation;
        }

        /// <summary>
        /// Runs CancelPendingMessages as an action of the retry sequence in Normal mode.
        /// </summary>
        protected async Task CancelPendingMessagesAsync()
        {
            await PerformIORetrySequence(CancelPendingMessagesCore, IoRetryMode.Normal).ConfigureAwait(false);
        }

        /// <summary>
        /// Only a closure alert on a message of kind CloseNotify counts as ignorable.
        /// </summary>
        private static bool IsIgnorableError(TlsMessage message, bool isClosureAlert)
        {
            return isClosureAlert && message.Kind == TlsMessageKind.CloseNotify;
        }

        /// <summary>
        /// Only an abandoned message with a zero result queues data. Non-empty data is always
        /// queued then; empty data is queued only when data is already buffered.
        /// </summary>
        private bool ShouldQueueData(TlsMessage message, int result, PooledSegment<byte> data)
        {
            if (!message.IsAbandoned || result != 0)
                return false;
            if (data.IsEmpty)
                return HasInboundData();
            return true;
        }

        /// <summary>
        /// Serializes the alert with AlertMessageWriter, and pairs the bytes with the Alert content
        /// type and the alert object.
        /// </summary>
        private static TlsMessageWriteInformation CreateCloseNotifyWriteInformation()
        {
            AlertMessageWriter writer = new AlertMessageWriter();
            using (PooledBuffer buffer = PooledBufferFactory.Default.CreateBuffer())
            {
                AlertMessage alert = CreateCloseNotifyAlert();
                writer.Write(alert, buffer);
                return new TlsMessageWriteInformation((PooledSegment<byte>)buffer.ToSegment(), ContentType.Alert, alert);
            }
        }

        /// <summary>
        /// A message that is not abandoned still has a waiting reader.
        /// </summary>
        private static bool IsActive(TlsMessage message)
        {
            return !message.IsAbandoned;
        }

        private static AlertMessage CreateCloseNotifyAlert()
        {
            return new AlertMessage(AlertLevel.Warning, AlertDescription.CloseNotify);
        }

        /// <summary>
        /// Adapts CancelPendingMessages to the Func&lt;Task&gt; form that the retry sequence takes.
        /// </summary>
        private Task CancelPendingMessagesCore()
        {
            CancelPendingMessages();
            return CompletedTask.Instance;
        }

        /// <summary>
        /// Pairs the channel-wide source with the source that an operation observes; the two are
        /// the same object when the caller's token cannot be cancelled.
        /// </summary>
        protected struct CancellationSources
        {
            private CancellationTokenSource _dataFlowCts;

            private CancellationTokenSource _internalCts;

            /// <summary>
            /// Both fields are set to null first because a struct constructor must assign every
            /// field before calling property setters. A null channel source throws
            /// ArgumentNullException.
            /// </summary>
            public CancellationSources(CancellationTokenSource dataFlowCts, CancellationTokenSource combinedCts)
            {
                _dataFlowCts = null;
                _internalCts = null;
                if (dataFlowCts == null) throw new ArgumentNullException("dataFlowCts");
                InternalCts = combinedCts;
                DataFlowCts = dataFlowCts;
            }

            public CancellationTokenSource DataFlowCts
            {
                get { return _dataFlowCts; }
                private set { _dataFlowCts = value; }
            }

            public CancellationTokenSource InternalCts
            {
                get { return _internalCts; }
                private set { _internalCts = value; }
            }
        }

        /// <summary>
        /// Result of PrepareSend: the registered send message and its processing.
        /// </summary>
        protected struct SendPreparation
        {
            public SendTlsMessage Message;
            public MessageProcessing Processing;
        }

        /// <summary>
        /// Result of PrepareReceive. Message is null when the read was served from the buffer, with
        /// Result as the byte count or -255; otherwise Result is -1.
        /// </summary>
        protected struct ReceivePreparation
        {
            public ReceiveTlsMessage Message;
            public int Result;
            public MessageProcessing Processing;
        }
    }
}
