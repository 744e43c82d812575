/*
 * Drives one TLS handshake over dataflow nodes and reports its outcome as a task.
 * StartHandshakeAsync sends a client or server start command to the handshake node and returns a
 * task that succeeds when a state message reports Established or Renegotiated. That task faults on
 * a Failed or Closed status, a termination or a processing error. Incoming state messages and
 * terminations enter through an action sink and are handled in HandleReceivedMessageAsync. After
 * the handshake completes, messages only refresh the connection status and watch the session's
 * record counter, sending a key update command when its limit is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net.Dataflows
{ /// <summary>
  /// Handshake controller for DataFlow TLS client and server.
  /// </summary>
    internal class DataFlowHandshakeController : IDisposableAsync, IHandshakeController, IDisposable, IChannelPropagatorNode<Message<TlsStateMessage>, NoOutput>, IChannelPeerNode<Message<TlsStateMessage>>, IChannelNode
    {
        /// <summary>
        /// Rejects null collaborators and an Unknown role; all other state starts empty and is
        /// filled in by StartHandshakeAsync and the message handler.
        /// </summary>
        public DataFlowHandshakeController(TlsDataFlowChannel tlsDataFlowChannel, IChannelPeerNode<Message<HandshakeCommand>> handshakeMessageNode, EndPointRole endPointRole, TlsConnectionInfo tlsConnectionInfo)
        {
            if (tlsDataFlowChannel == null)
                throw new ArgumentNullException("tlsDataFlowChannel");

            if (handshakeMessageNode == null)
                throw new ArgumentNullException("handshakeMessageNode");

            if (tlsConnectionInfo == null)
                throw new ArgumentNullException("tlsConnectionInfo");

            if (endPointRole == EndPointRole.Unknown)
                throw new ArgumentException("endPointRole");

            this._tlsDataFlowChannel = tlsDataFlowChannel;
            this._handshakeMessageNode = handshakeMessageNode;
            this._endPointRole = endPointRole;
            this._tlsConnectionInfo = tlsConnectionInfo;

            // The flag starts set so the sink accepts messages; ShutdownDataflowPipelineAsync
            // resets it to stop intake during disposal.
            this._actionSinkEnabled = new AtomicFlag();
            this._actionSinkEnabled.TrySet();

            // The sink's completion and fault callbacks post a Termination back into this same
            // sink, so shutdown reaches the handshake through the normal message path.
            this._actionSink = DataflowOps.CreateActionSink<Message<TlsStateMessage>>(
                new MessageHandler<Message<TlsStateMessage>>(HandleReceivedMessageAsync, ExecutionMode.Sequential) { DebugInfo = DataFlowHandshakeControllerTraceSourceName },
                OnCompleted,
                OnFaulted,
                this._actionSinkEnabled
                );

            this._connectionStatus = ConnectionStatus.None;

            // Stays null until StartHandshakeAsync installs a completion source; the handler
            // ignores messages until then.
            this._handshakeTask = new AtomicReference<TaskCompletionSource<object>>();
            this._disposed = false;
            this._completionSignaled = new AtomicFlag();
            this._hsControlCtimeout = null;
            this._deferredTermination = null;
            this._recordCounter = null;
            this._recordLimitCancellation = null;
        }

        /// <summary>
        /// Returns the last status recorded by the message handler as an already finished task; it
        /// does not wait for the handshake, which is what HandshakeTask is for.
        /// </summary>
        public virtual Task<ConnectionStatus> WaitForHandshakeAsync()
        {
            ThrowIfObjectDisposed();
            return TaskEx.FromResult(this._connectionStatus);
        }

        /// <summary>
        /// Only the first caller whose TrySetIf succeeds runs InitializeHandshakeAsync; every later
        /// or losing caller gets the shared completion source task, so a second call never sends a
        /// second start command.
        /// </summary>
        public virtual Task StartHandshakeAsync(TlsHandshakeSettings handshakeSettings)
        {
            ThrowIfObjectDisposed();

            if (handshakeSettings == null)
                throw new ArgumentNullException("handshakeSettings");

            var oldHandshakeTask = this._handshakeTask.Value;
            if (oldHandshakeTask != null)
                return oldHandshakeTask.Task;

            if (this._handshakeTask.TrySetIf(new TaskCompletionSource<object>(), (current, candidate) => current == null))
                return InitializeHandshakeAsync(handshakeSettings);
            else
                return this._handshakeTask.Value.Task;
        }

        public virtual void FireContinue()
        {
            ThrowIfObjectDisposed();

            this._actionSink.FireContinue();
        }

        /// <summary>
        /// A handshake still pending is faulted first with the unknown reason message, then the
        /// sink is completed; the shared flag lets only one of FireComplete or FireFault reach the
        /// sink.
        /// </summary>
        public virtual void FireComplete()
        {
            ThrowIfObjectDisposed();

            try
            {
                TryHandleHandshakeCompleted(null);

                // Shared with FireFault, so the sink receives at most one completion or fault
                // signal.
                if (this._completionSignaled.TrySet())
                {
                    this._actionSink.FireComplete();
                }
            }
            catch (Exception e)
            {
                TryHandleHandshakeCompleted(e);
            }
        }

        /// <summary>
        /// The sink is faulted only if no completion was signaled yet; an exception thrown while
        /// doing so faults the pending handshake instead of reaching the caller.
        /// </summary>
        public virtual void FireFault(Exception ex)
        {
            ThrowIfObjectDisposed();

            try
            {
                if (this._completionSignaled.TrySet())
                {
                    this._actionSink.FireFault(ex);
                }
            }
            catch (Exception e)
            {
                TryHandleHandshakeCompleted(e);
            }
        }

        public virtual Task SendAsync(Message<TlsStateMessage> item, DataflowMessageHeader messageHeader)
        {
            ThrowIfObjectDisposed();

            return this._actionSink.SendAsync(item, messageHeader);
        }

        public void ProvideSourceBlock(Message<TlsStateMessage> item, DataflowMessageHeader messageHeader)
        {
            ThrowIfObjectDisposed();

            this._actionSink.ProvideSourceBlock(item, messageHeader);
        }

        public virtual bool OfferMessage(Message<TlsStateMessage> item, DataflowMessageHeader messageHeader)
        {
            ThrowIfObjectDisposed();

            return this._actionSink.OfferMessage(item, messageHeader);
        }

        public async Task DisposeAsync()
        {
            await TaskEx.ConfigureAwait(ShutdownDataflowPipelineAsync(), false);
        }

        /// <summary>
        /// The controller produces no output, so linking only checks disposal and keeps no target,
        /// matching the empty Targets list.
        /// </summary>
        public void LinkTo(IChannelPeerNode<NoOutput> node)
        {
            ThrowIfObjectDisposed();
        }

        /// <summary>
        /// Blocks the calling thread until the asynchronous shutdown finishes.
        /// </summary>
        public void Dispose()
        {
            TaskEx.AsBlocking(this.DisposeAsync()).Wait();
        }

        public string DebugInfo
        {
            get
            {
                ThrowIfObjectDisposed();
                return this._actionSink.DebugInfo;
            }
            set
            {
                ThrowIfObjectDisposed();
                this._actionSink.DebugInfo = value;
            }
        }

        /// <summary>
        /// Throws until StartHandshakeAsync has run; ProcessStateMessageAsync also reads it, which
        /// is safe there only because messages before the start are dropped.
        /// </summary>
        public Task HandshakeTask
        {
            get
            {
                ThrowIfObjectDisposed();

                var handshakeAndValidationProcess = this._handshakeTask.Value;
                if (handshakeAndValidationProcess == null)
                    throw new InvalidOperationException(HandshakeTaskNotAvailable);

                return handshakeAndValidationProcess.Task;
            }
        }

        /// <summary>
        /// Completes when the action sink finishes processing messages.
        /// </summary>
        public Task ReceiveForeverTask
        {
            get
            {
                ThrowIfObjectDisposed();

                return this._actionSink.Completion;
            }
        }

        public IEnumerable<IChannelNode> Targets
        {
            get
            {
                ThrowIfObjectDisposed();

                return Enumerable.Empty<IChannelNode>();
            }
        }

        public override string ToString()
        {
            ThrowIfObjectDisposed();

            return StringHelper.Format("{0} : {1}", new object[] { this.DebugInfo, this._actionSink });
        }

        protected virtual void ThrowIfObjectDisposed()
        {
            if (this._disposed)
                RuntimeHelper.ThrowObjectDisposed(GetType());
        }

        /// <summary>
        /// Order matters: completion is signaled on a separate task, intake is disabled, the sink
        /// is drained, the record watcher is cancelled, and only then is the object marked
        /// disposed, so the calls above do not throw during shutdown.
        /// </summary>
        protected virtual async Task ShutdownDataflowPipelineAsync()
        {
            TaskRunner.Run(new Action(this.FireComplete));
            this._actionSinkEnabled.Reset();

            await TaskEx.ConfigureAwait(TaskRunner.Run(new Func<Task>(this._actionSink.WaitForCompletionAsync)), false);

            var recordLimitCancellation = this._recordLimitCancellation;
            if (recordLimitCancellation != null)
                recordLimitCancellation.Cancel();

            this._disposed = true;
        }

        /// <summary>
        /// Pushes the termination into this controller's own sink so it is processed in order with
        /// state messages.
        /// </summary>
        private async Task SendTerminationAsync(Optional<Exception> exception)
        {
            await TaskEx.ConfigureAwait(this._actionSink.SendAsync((Message<TlsStateMessage>)Termination.Create(exception), MessageHeaders.Empty), false);
        }

        /// <summary>
        /// Any role other than Client gets a server start command; Unknown is already rejected by
        /// the constructor.
        /// </summary>
        private async Task InitializeHandshakeAsync(TlsHandshakeSettings handshakeSettings)
        {
            DataflowMessageHeader messageHeader = await TaskEx.ConfigureAwait(this._tlsDataFlowChannel.CreateMessageHeaderAsync(), false);

            HandshakeCommand command;
            if (this._endPointRole != EndPointRole.Client)
                command = new StartServerHandshakeCommand(handshakeSettings);
            else
                command = new StartClientHandshakeCommand(handshakeSettings);

            var message = Message.Create<HandshakeCommand>(command);

            // OfferMessage works as a precheck. If it is rejected, the handshake task is faulted
            // and the exception goes to this caller.
            if (!this._handshakeMessageNode.OfferMessage(message, messageHeader))
            {
                var rejectedException = new HandshakeException(ControllerDidNotAcceptMessage);
                this._handshakeTask.Value.TrySetException(rejectedException);
                throw rejectedException;
            }

            try
            {
                // A send failure is recorded on the handshake task rather than thrown here; the
                // following await then surfaces it as a HandshakeException.
                await TaskEx.ConfigureAwait(this._handshakeMessageNode.SendAsync(message, messageHeader), false); // Send the initializing message
            }
            catch (Exception e)
            {
                TryHandleHandshakeCompleted(e);
            }

            // Waits until the message handler resolves the handshake from later state messages or
            // terminations.
            await TaskEx.ConfigureAwait(this._handshakeTask.Value.Task, false);
        }

        /// <summary>
        /// Messages arriving before StartHandshakeAsync are dropped without acknowledgement; once
        /// the handshake has completed, messages only update the status and the record watch. Any
        /// error is logged and faults a still pending handshake.
        /// </summary>
        private async Task HandleReceivedMessageAsync(Message<TlsStateMessage> receivedMessage, DataflowMessageHeader messageHeader)
        {
            try
            {
                ThrowIfObjectDisposed();

                if (this._handshakeTask.Value == null)
                    return;

                if (this._handshakeTask.Value.Task.IsCompleted)
                {
                    if (receivedMessage.IsValue)
                        this._connectionStatus = receivedMessage.Value.Status;

                    WatchRecordLimit(receivedMessage);
                    return;
                }

                await TaskEx.ConfigureAwait(receivedMessage.Match<Task>(
                    termination => ProcessTerminationAsync(termination, messageHeader.Settings),
                    stateMessage => ProcessStateMessageAsync(stateMessage, messageHeader)), false);

                // If this message just completed the handshake, start watching the record limit
                // immediately instead of waiting for the next message.
                if (this._handshakeTask.Value.Task.IsCompleted)
                    WatchRecordLimit(receivedMessage);
            }
            catch (Exception e)
            {
                LogHelper.Write(messageHeader.Logger, LogLevel.Error, "TLS", "An error occurred during handshake:", e);
                TryHandleHandshakeCompleted(e);
            }
        }

        /// <summary>
        /// Re-arms the watch only when the session carries a different RecordCounter instance
        /// (compared by reference); terminations and Closed or Failed statuses are ignored. The
        /// previous watcher is cancelled first so at most one key update trigger is pending.
        /// </summary>
        private void WatchRecordLimit(Message<TlsStateMessage> receivedMessage)
        {
            if (receivedMessage.IsTermination || receivedMessage.Value.Status == ConnectionStatus.Closed || receivedMessage.Value.Status == ConnectionStatus.Failed)
                return;

            RecordCounter recordCounter = receivedMessage.Value.Session.GetValue().RecordCounter;
            if ((object)this._recordCounter == (object)recordCounter)
                return;

            if (this._recordLimitCancellation != null)
                this._recordLimitCancellation.Cancel();

            this._recordLimitCancellation = new CancellationTokenSource();
            // InitiateKeyUpdate runs when the limit task finishes or when the token cancels the
            // wait.
            TaskEx.ContinueWith<TerminationMode, Task>(
                TaskEx.WithCancellation<TerminationMode>(recordCounter.MaxRecordsReachedTask, this._recordLimitCancellation.Token),
                InitiateKeyUpdate);

            this._recordCounter = recordCounter;
        }

        /// <summary>
        /// A faulted or cancelled limit task, including cancellation from re-arming or shutdown, is
        /// only traced; otherwise a KeyUpdateCommand is sent. Errors are traced and never faulted
        /// into the handshake.
        /// </summary>
        private async Task InitiateKeyUpdate(Task<TerminationMode> maxRecordsReachedTask)
        {
            try
            {
                if (maxRecordsReachedTask.IsFaulted || maxRecordsReachedTask.IsCanceled)
                {
                    RuntimeHelper.TraceException("HandshakeController-initiateKeyUpdate maxRecordsReachedTask failed", maxRecordsReachedTask.Exception);
                    return;
                }

                DataflowMessageHeader messageHeader = await TaskEx.ConfigureAwait(this._tlsDataFlowChannel.CreateMessageHeaderAsync(), false);

                await TaskEx.ConfigureAwait(this._handshakeMessageNode.SendAsync(Message.Create<HandshakeCommand>(new KeyUpdateCommand()), messageHeader), false);
            }
            catch (Exception exception)
            {
                RuntimeHelper.TraceException("HandshakeController-initiateKeyUpdate method failed", exception);
            }
        }

        /// <summary>
        /// The status change may resolve the handshake, after which each message is acknowledged.
        /// While handshaking, only every Nth message, per the flush countdown, is acknowledged and
        /// flushes pending record data; others return without acknowledgement.
        /// </summary>
        private async Task ProcessStateMessageAsync(TlsStateMessage stateMessage, DataflowMessageHeader messageHeader)
        {
            try
            {
                var status = stateMessage.Status;
                this._connectionStatus = status;

                HandleStatusChange();

                if (this.HandshakeTask.IsCompleted)
                {
                    messageHeader.Acknowledge();
                    return;
                }

                if (!TryUpdateTlsConnectionControlData(messageHeader))
                    return;

                messageHeader.Acknowledge();

                await TaskEx.ConfigureAwait(((ITlsRecordChannel)this._tlsDataFlowChannel).SendPendingAsync(PendingData.Empty), false);
            }
            catch (Exception e)
            {
                TryHandleHandshakeCompleted(e);
            }
        }

        /// <summary>
        /// Counts down state messages between flushes. With StateMessagesBeforeFlush = 3: the first
        /// call loads 3 and decrements to 2 (false), then 1 (false), then 0 (true, counter cleared
        /// for reload). With 1, every message flushes; with 0 or less, the counter goes negative
        /// and never reaches zero.
        /// </summary>
        private bool TryUpdateTlsConnectionControlData(DataflowMessageHeader messageHeader)
        {
            if (!this._hsControlCtimeout.HasValue)
                this._hsControlCtimeout = messageHeader.Settings.StateMessagesBeforeFlush;

            this._hsControlCtimeout--;

            if (this._hsControlCtimeout != 0)
                return false;

            this._hsControlCtimeout = null;

            return true;
        }

        /// <summary>
        /// Established and Renegotiated mark the connection established and resolve the task; if it
        /// was already resolved, a cancelled or faulted task marks the connection failed. Failed
        /// and Closed fault a pending handshake with the unknown reason message; other statuses
        /// change nothing.
        /// </summary>
        private void HandleStatusChange()
        {
            var connectionStatus = this._connectionStatus;
            switch (connectionStatus)
            {
                case ConnectionStatus.Established:
                case ConnectionStatus.Renegotiated:
                    {
                        this._tlsConnectionInfo.MarkEstablished();

                        if (this._handshakeTask.Value.TrySetResult(null))
                            break;

                        Task handshakeTask = this._handshakeTask.Value.Task;
                        if (handshakeTask.IsCanceled || handshakeTask.IsFaulted)
                            this._tlsConnectionInfo.MarkFailed();
                        break;
                    }
                case ConnectionStatus.Failed:
                case ConnectionStatus.Closed:
                    {
                        TryHandleHandshakeCompleted(null);
                        break;
                    }
            }
        }

        /// <summary>
        /// In deferred mode, a termination arriving while handshaking or renegotiating is stored
        /// (only the first one) and does not fault the handshake yet. A later termination faults
        /// it, combining both exceptions: a later exception E2 with a stored E1 becomes
        /// CompositeException { E2, E1 }.
        /// </summary>
        private async Task ProcessTerminationAsync(Termination termination, TlsChannelSettings settings)
        {
            try
            {
                if (settings.TerminationMode == TerminationMode.Deferred
                    && (this._connectionStatus == ConnectionStatus.Handshaking || this._connectionStatus == ConnectionStatus.Renegotiating))
                {
                    if (this._deferredTermination == null)
                        this._deferredTermination = termination;

                    return;
                }

                // Waits for pending sends to finish before the handshake is faulted when the
                // termination requires a flush.
                if (TerminationHelper.RequiresFlush(termination))
                    await TaskEx.ConfigureAwait(TaskRunner.Run<int>(() => settings.PendingSendTask), false);

                // Without an exception, the alert's description becomes the message, or the
                // unknown reason text if there is no alert.
                Exception exception = termination.Exception.GetValueOr(
                    new TlsProtocolException(termination.Alert.Match<string>(alert => alert.GetDescription(), () => HandshakeFailedUnknownReason)));

                if (this._deferredTermination != null && ((IOption)this._deferredTermination.Exception).HasValue)
                    exception = new CompositeException(new Exception[] { exception, this._deferredTermination.Exception.GetValue() });

                TryHandleHandshakeCompleted(exception);
            }
            catch (Exception e)
            {
                TryHandleHandshakeCompleted(e);
            }
        }

        /// <summary>
        /// No-op before the start or after the task completed, so only the first outcome counts.
        /// Every failure is wrapped in a HandshakeException, with Timeout status when the cause is
        /// recognized as a timeout; a null exception gives the unknown reason message.
        /// </summary>
        private void TryHandleHandshakeCompleted(Exception exception)
        {
            var handshakeTask = this._handshakeTask.Value;
            if (handshakeTask == null || handshakeTask.Task.IsCompleted)
                return;

            if (exception != null)
                RuntimeHelper.TraceException("Handshake task completed - exception: ", exception);

            var handshakeException = ExceptionHelper.IsTimeout(exception)
                ? new HandshakeException(HandshakeTimedOut, exception, NetworkSessionExceptionStatus.Timeout)
                : new HandshakeException(BuildHandshakeErrorMessage(exception), exception);

            this._handshakeTask.Value.TrySetException(handshakeException);
        }

        /// <summary>
        /// For an exception with message "x" this yields "Handshake failed due to: x".
        /// </summary>
        private static string BuildHandshakeErrorMessage(Exception exception)
        {
            return exception == null
                ? HandshakeFailedUnknownReason
                : StringHelper.Format("{0}{1}", new object[] { HandshakeFailedDueTo, exception.Message });
        }

        private Task OnCompleted()
        {
            return SendTerminationAsync(Optional<Exception>.None);
        }

        private Task OnFaulted(Exception exception)
        {
            return SendTerminationAsync((Optional<Exception>)exception);
        }

        /// <summary>
        /// Written by the message handler and read by WaitForHandshakeAsync from other threads.
        /// </summary>
        private volatile ConnectionStatus _connectionStatus;

        /// <summary>
        /// Installed at most once by StartHandshakeAsync; its task is the handshake outcome shared
        /// by all callers.
        /// </summary>
        private readonly AtomicReference<TaskCompletionSource<object>> _handshakeTask;

        private readonly AtomicFlag _actionSinkEnabled;
        private readonly AtomicFlag _completionSignaled;

        /// <summary>
        /// First termination held back in deferred mode while the handshake is still running.
        /// </summary>
        private Termination _deferredTermination;
        /// <summary>
        /// The counter being watched and the source that cancels its watch when it is replaced or
        /// on shutdown.
        /// </summary>
        private RecordCounter _recordCounter;
        private CancellationTokenSource _recordLimitCancellation;

        private readonly TlsConnectionInfo _tlsConnectionInfo;
        private readonly TlsDataFlowChannel _tlsDataFlowChannel;

        private readonly IChannelPeerNode<Message<HandshakeCommand>> _handshakeMessageNode;
        private readonly ActionSink<Message<TlsStateMessage>> _actionSink;

        private volatile bool _disposed;

        private readonly EndPointRole _endPointRole;

        /// <summary>
        /// Remaining state messages before the next acknowledgement and flush; null means reload
        /// from the channel settings.
        /// </summary>
        private int? _hsControlCtimeout;

        public const string ControllerDidNotAcceptMessage = "Could not start handshake. Handshake dataflow node rejected initial message.";
        public const string HandshakeTaskNotAvailable = "Handshake task is not available. Use method StartHandshakeAsync first!";
        public const string HandshakeFailedUnknownReason = "Handshake failed for unknown reason.";
        public const string HandshakeFailedDueTo = "Handshake failed due to: ";
        public const string HandshakeTimedOut = "The handshake has timed out.";
        private const string DataFlowHandshakeControllerTraceSourceName = "DataflowHandshakeController";
    }
}
