/*
 * Runs a TLS 1.3 handshake over a dataflow channel and exposes its outcome as a single task.
 * StartHandshakeAsync atomically installs one completion source and sends a client or server start
 * pseudo-message into the handshake message node. Transition results then arrive through
 * HandleDirectChannelMessage, which updates the shared handshake state and completes, fails or
 * cancels that task. After completion, each new record counter seen in a result is watched, and a
 * key update pseudo-message is sent once its record limit is reached. Disposal cancels that watch
 * and the handshake task, then waits for the start routine before marking the object disposed.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    internal class HandshakeController : IHandshakeController, IAsyncDisposable, IDisposable
    {
        public const string HANDSHAKE_START_ERROR = "Could not start handshake. Handshake dataflow node rejected initial message.";
        public const string HANDSHAKE_NOT_STARTED_ERROR = "Handshake task is not available. Use method StartHandshakeAsync first!";
        public const string HANDSHAKE_FAILED_GENERIC_ERROR_UNKNOWN_REASON = "Handshake failed for unknown reason.";
        public const string HANDSHAKE_FAILED_GENERIC_ERROR = "Handshake failed due to: ";

        public const string HANDSHAKE_FAILED_TIMEOUT_ERROR = "The handshake has timed out.";
        private const string NODE_ID = "DataflowHandshakeController";


        /// <summary>
        /// Rejects EndPointRole.None because the start routine chooses the client or server start
        /// message from this role. All per-receive and key-update state starts empty and is filled
        /// in lazily by later results.
        /// </summary>
        public HandshakeController(
            ITlsDataFlowChannel tlsDataFlowChannel,
            Func<Tls13Result<HandshakeMessageBase>, IDataFlowContext, Task<int>> handshakeMessageNode,
            EndPointRole endPointRole,
            ITlsConnectionInfo tlsConnectionInfo,
            bool disableRecursiveAsyncCalls = false)
        {
            if (tlsDataFlowChannel == null)
                throw new ArgumentNullException("tlsDataFlowChannel");
            if (handshakeMessageNode == null)
                throw new ArgumentNullException("handshakeMessageNode");
            if (tlsConnectionInfo == null)
                throw new ArgumentNullException("tlsConnectionInfo");
            if (endPointRole == EndPointRole.None)
                throw new ArgumentException("endPointRole");

            _tlsDataFlowChannel = tlsDataFlowChannel;
            _handshakeMessageNode = handshakeMessageNode;
            _endPointRole = endPointRole;
            _tlsConnectionInfo = tlsConnectionInfo;
            // When true, processHandshakeTransitionResult neither releases a context reference nor
            // queues another receive.
            _disableRecursiveAsyncCalls = disableRecursiveAsyncCalls;

            _handshakeState = HandshakeState.Unknown;
            _atomicHandshakeTcs = new AtomicReference<PreventInliningTaskCompletionSource<Tls13Result<TlsVersion>>>();
            _disposed = false;
            _messagesFromLastReceiveCounter = null;
            _firstErrorFromSendTask = null;
            _lastRecordCounter = null;
            _initKeyUpdateCts = null;
        }

        public virtual Task<HandshakeState> GetHandshakeStateAsync()
        {
            ThrowIfDisposed();
            return _handshakeState.AsTask();
        }

        public virtual Task<Tls13Result<TlsVersion>> StartHandshakeAsync(HandshakeSettings handshakeSettings)
        {
            ThrowIfDisposed();
            if (handshakeSettings == null)
                throw new ArgumentNullException("handshakeSettings");

            // Repeated calls return the same task, and the settings of later calls are ignored.
            var handshakeTcs = _atomicHandshakeTcs.Value;
            if (handshakeTcs != null)
                return handshakeTcs.Task;

            var newClientHandshakeTcs = new PreventInliningTaskCompletionSource<Tls13Result<TlsVersion>>();
            // If callers race, TrySetValue only succeeds while the slot is still null, so exactly
            // one source is installed and only that caller starts initHandshakeAsync. The losing
            // caller's source is discarded, and every caller returns the winner's task, read back
            // below.
            if (_atomicHandshakeTcs.TrySetValue(newClientHandshakeTcs, (oldValue, newValue) => oldValue == null))
            {
                _initHandshakeTask = initHandshakeAsync(handshakeSettings);
            }

            return _atomicHandshakeTcs.Value.Task;
        }

        /// <summary>
        /// Handles a message received through the direct dataflow channel (bypassing network protocol parser).
        /// </summary>
        public async Task HandleDirectChannelMessage(Tls13Result<IChannelDataReceivedMessage> message, IDataFlowContext context)
        {
            try
            {
                // A channel error is turned into an error transition result, so it takes the same
                // failure path as a failed transition.
                if (message.HasError)
                {
                    await handleHandshakeResult(message.Error.ToTls13Result<HandshakeTransitionResult>(), context).ConfigureAwait(false);
                    return;
                }

                IChannelDataReceivedMessage channelMessage = message.Value;
                int resultCount = channelMessage.HandshakeTransitionResults.Count;

                // Results are awaited one by one, so state changes are applied in the order they
                // were received.
                for (int i = 0; i < resultCount; i++)
                {
                    var result = channelMessage.HandshakeTransitionResults[i];
                    await handleHandshakeResult(result, context).ConfigureAwait(false);
                }

                // The request is completed here only while the handshake is still pending. If
                // StartHandshakeAsync was never called, HandshakeTask throws and the catch below
                // completes the request with that exception instead.
                if (!HandshakeTask.IsCompleted)
                    context.Request.CompleteRequest(-2);
            }
            catch (Exception ex)
            {
                // The request is completed with the same exception that fails the handshake task.
                context.Log.Write(LogLevel.Error, "TLS", "An error occurred during handshake:", ex);
                trySetHandshakeException(ex);
                context.Request.CompleteRequest(ex);
            }
        }

        public async Task SendNewSessionTicketAsync()
        {
            ThrowIfDisposed();
            // If the handshake failed or was canceled, that exception propagates here and no
            // ticket is sent.
            await HandshakeTask.ConfigureAwait(false);

            IDataFlowContext context = null;
            try
            {
                context = await _tlsDataFlowChannel.CreateDataFlowContextForHandshakeAsync().ConfigureAwait(false);
                // A fresh handshake context carries the shared ticket pseudo-message, and the
                // method then waits for that context's request to finish.
                await _handshakeMessageNode(SendNewSessionTicketPseudoMessage.Instance.ToTls13Result<HandshakeMessageBase>(), context).ConfigureAwait(false);
                await context.Request.Task.ConfigureAwait(false);
                context = null;
            }
            catch (Exception ex)
            {
                Tls13Tools.DebugWrite("HandshakeController-SendNewSessionTicketAsync method failed", ex);
                throw;
            }
        }

        /// <summary>
        /// Executes dispose operation on the manager.
        /// </summary>
        public async Task DisposeAsync()
        {
            await DoDisposeAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Blocks the calling thread until asynchronous disposal finishes.
        /// </summary>
        public void Dispose()
        {
            DisposeAsync().AsTask().Wait();
        }

        public string Name
        {
            get
            {
                ThrowIfDisposed();
                // Falls back to NODE_ID until a name is set; the setter rejects null and empty
                // values.
                return _name ?? NODE_ID;
            }
            set
            {
                ThrowIfDisposed();
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("value");
                _name = value;
            }
        }

        public Task HandshakeTask
        {
            get
            {
                ThrowIfDisposed();
                var handshakeTcs = _atomicHandshakeTcs.Value;
                // Only valid after StartHandshakeAsync; afterwards it is the same task that call
                // returned, viewed without its result type.
                if (handshakeTcs == null)
                    throw new InvalidOperationException(HANDSHAKE_NOT_STARTED_ERROR);

                return handshakeTcs.Task;
            }
        }

        /// <summary>
        /// Returns a <see cref="String"/> that represents the current <see cref="HandshakeController"/>.
        /// </summary>
        /// <returns>A <see cref="String"/> that represents the current <see cref="HandshakeController"/>.</returns>
        public override string ToString()
        {
            ThrowIfDisposed();
            return Name ?? NODE_ID;
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
                Tls13Tools.ThrowDisposedException(GetType());
        }
        /// <summary>
        /// Order matters: the key-update watch is canceled first, then the handshake task, which
        /// also ends the WhenAny wait inside initHandshakeAsync. Only then is the start task
        /// awaited. _disposed is set last, so code still running during that wait does not throw
        /// ObjectDisposedException.
        /// </summary>
        protected virtual async Task DoDisposeAsync()
        {
            var initKeyUpdateCts = _initKeyUpdateCts;
            if (initKeyUpdateCts != null)
                initKeyUpdateCts.Cancel();
            // Do not allow to cancel disposed handshake client/server.
            var handshakeTcs = _atomicHandshakeTcs?.Value;
            if (handshakeTcs != null)
            {
                // Has no effect if the handshake already succeeded or failed.
                handshakeTcs.TrySetCanceled();
                // Wait for all tasks to finish.
                try
                {
                    await _initHandshakeTask.ConfigureAwait(false);
                }
                catch (Exception) { } // Do not expose any occurred exception.
            }
            // Mark as disposed.
            _disposed = true;
        }

        /// <summary>
        /// Starts the handshake task.
        /// </summary>
        /// <param name="handshakeSettings">Handshake settings.</param>
        private async Task<Tls13Result<TlsVersion>> initHandshakeAsync(
            HandshakeSettings handshakeSettings)
        {
            // Each branch races the node's processing of the start message against the handshake
            // task, so this method stops waiting on the node as soon as the handshake completes,
            // fails or is canceled.
            try
            {
                IDataFlowContext context = await _tlsDataFlowChannel.CreateDataFlowContextForHandshakeAsync().ConfigureAwait(false);
                if (_endPointRole == EndPointRole.Client)
                {
                    var clientHandshake = new ClientHandshakeStartPseudoMessage(handshakeSettings);
                    var result = clientHandshake.ToTls13Result<HandshakeMessageBase>();
                    await TaskTools.WhenAny(
                        _handshakeMessageNode(result, context),
                        _atomicHandshakeTcs.Value.Task).ConfigureAwait(false);
                }
                else
                {
                    var serverHandshake = new ServerHandshakeStartPseudoMessage(handshakeSettings);
                    var result = serverHandshake.ToTls13Result<HandshakeMessageBase>();
                    await TaskTools.WhenAny(
                        _handshakeMessageNode(result, context),
                        _atomicHandshakeTcs.Value.Task).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // A failure to create the context or send the start message fails the handshake.
                trySetHandshakeException(ex);
            }

            // The outcome comes from the completion source, not from the node's return value.
            // Awaiting it rethrows on failure or cancellation, so _initHandshakeTask mirrors the
            // handshake result.
            return await _atomicHandshakeTcs.Value.Task.ConfigureAwait(false);
        }

        /// <summary>
        /// Before completion, errors go to makeHandshakeExceptionFromTls13Error and values go to
        /// processHandshakeTransitionResult. Results arriving after completion only update the
        /// state and may arm the record-limit watch.
        /// </summary>
        private async Task handleHandshakeResult(
            Tls13Result<HandshakeTransitionResult> handshakeResult, IDataFlowContext context)
        {
            try
            {
                ThrowIfDisposed();
                if (_atomicHandshakeTcs.Value == null)
                    return;
                if (_atomicHandshakeTcs.Value.Task.IsCompleted)
                {
                    if (handshakeResult.HasValue)
                        _handshakeState = handshakeResult.Value.NextStateId;
                    tryAddContinuationForRecordLimitTask(handshakeResult);
                    return;
                }

                await
                    handshakeResult.Match(
                        error => makeHandshakeExceptionFromTls13Error(error, context.Request),
                        result => processHandshakeTransitionResult(result, context))
                        .ConfigureAwait(false);

                // A result that has just completed the handshake arms the record-limit watch
                // straight away.
                if (_atomicHandshakeTcs.Value.Task.IsCompleted)
                    tryAddContinuationForRecordLimitTask(handshakeResult);
            }
            catch (Exception ex)
            {
                context.Log.Write(LogLevel.Error, "TLS", "An error occurred during handshake:", ex);
                trySetHandshakeException(ex);
            }
        }

        private void tryAddContinuationForRecordLimitTask(Tls13Result<HandshakeTransitionResult> handshakeResult)
        {
            // Errors, disconnected states and results without secrets do not start a watch.
            if (handshakeResult.HasError ||
                handshakeResult.Value.NextStateId == HandshakeState.ServerDisconnected ||
                handshakeResult.Value.NextStateId == HandshakeState.ClientDisconnected ||
                handshakeResult.Value.LastSeenTlsSecretsInState.IsNone)
            {
                return;
            }

            RecordCounter recordCounter =
                handshakeResult.Value.LastSeenTlsSecretsInState.UnsafeGetValue().RecordCounter;

            // Comparing by reference means each counter is watched once, even when several results
            // carry it.
            if (ReferenceEquals(_lastRecordCounter, recordCounter))
                return;

            // Replacing the watch cancels the previous wait. initiateKeyUpdate then sees a
            // canceled task and returns without sending anything.
            if (_initKeyUpdateCts != null)
                _initKeyUpdateCts.Cancel();
            _initKeyUpdateCts = new CancellationTokenSource();
            
            // The continuation is not awaited; its failures are only written to debug output
            // inside initiateKeyUpdate.
            recordCounter.WhenMaxRecordLimitReachedTask
                .WaitAsync(_initKeyUpdateCts.Token)
                .SafeContinueWith(initiateKeyUpdate)
                .Forget();

            _lastRecordCounter = recordCounter;
        }

        private async Task initiateKeyUpdate(Task<DataRequestType> maxRecordsReachedTask)
        {
            try
            {
                // For a canceled wait, Task.Exception is null, so only the message text is logged.
                if (maxRecordsReachedTask.IsFaulted || maxRecordsReachedTask.IsCanceled)
                {
                    var aggregateException = maxRecordsReachedTask.Exception;
                    Tls13Tools.DebugWrite("HandshakeController-initiateKeyUpdate maxRecordsReachedTask failed", aggregateException);
                    return;
                }
                IDataFlowContext context = await _tlsDataFlowChannel.CreateDataFlowContextForHandshakeAsync().ConfigureAwait(false);
                // A new context is created for each key update rather than reusing a handshake
                // context.
                await _handshakeMessageNode(new InitKeyUpdatePseudoMessage().ToTls13Result<HandshakeMessageBase>(), context).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Tls13Tools.DebugWrite("HandshakeController-initiateKeyUpdate method failed", ex);
            }
        }

        private async Task processHandshakeTransitionResult(
            HandshakeTransitionResult handshakeResult, IDataFlowContext context)
        {
            try
            {
                // Update the context handshake state.
                _handshakeState = handshakeResult.NextStateId;
                // Try to complete the handshake task.
                tryCompleteHandshakeTask();
                // The handshake task may have been completed - there may be some end-of-handshake error.
                if (HandshakeTask.IsCompleted)
                {
                    // Once the handshake has ended, the context reference is released and no
                    // further receive is requested.
                    if (!_disableRecursiveAsyncCalls)
                        context.DecrementRef();
                    return; // Do not process result anymore - an error occurred, the handshake ended.
                }
                // The handshake has not ended - was this message the last one over from previous receive operation?
                if (isLastHandshakeMessageForLastReceive(context) && !_disableRecursiveAsyncCalls)
                {
                    context.DecrementRef();
                    await _tlsDataFlowChannel.RequestReceiveAsync(ScheduledOperationTaskType.QueueOperationTask).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // Error has ocurred during processing of the handshake result msg.
                trySetHandshakeException(ex);
            }
        }

        /// <summary>
        /// The counter is seeded from the request's MaxRefCount on the first message and counts
        /// down once per call. For example, with MaxRefCount 3 it goes 2, 1, 0, and the third call
        /// returns true. It then resets to null so the next receive seeds it from its own request.
        /// </summary>
        private bool isLastHandshakeMessageForLastReceive(IDataFlowContext context)
        {
            if (!_messagesFromLastReceiveCounter.HasValue)
                _messagesFromLastReceiveCounter = context.Request.MaxRefCount;
            _messagesFromLastReceiveCounter = _messagesFromLastReceiveCounter - 1;
            if (_messagesFromLastReceiveCounter == 0)
            {
                _messagesFromLastReceiveCounter = null;
                return true;
            }
            return false;
        }

        private void tryCompleteHandshakeTask()
        {
            switch (_handshakeState)
            {
                case HandshakeState.ClientConnected:
                case HandshakeState.ServerConnected:
                    // Reading is allowed before the task is completed, so continuations of the
                    // handshake task can already read data. It is withdrawn only if the task had
                    // already faulted or been canceled. If the task had already succeeded, for
                    // example with a downgrade result, reading stays allowed.
                    _tlsConnectionInfo.AllowReadData();
                    if (_atomicHandshakeTcs.Value.TrySetResult(TlsVersion.TLS13) ||
                        (!_atomicHandshakeTcs.Value.Task.IsFaulted && !_atomicHandshakeTcs.Value.Task.IsCanceled))
                    {
                        break;
                    }
                    _tlsConnectionInfo.DisallowReadData();
                    break;
                case HandshakeState.ClientDisconnected:
                case HandshakeState.ServerDisconnected:
                    // A null inner exception yields the message "Handshake failed for unknown
                    // reason."
                    trySetHandshakeException(null);
                    break;
            }
        }

        private async Task makeHandshakeExceptionFromTls13Error(Tls13Error error, IDataRequest request)
        {
            try
            {
                // Send errors while waiting for Finished do not end the handshake. The first one
                // not involving disposal is kept and attached to a later failure.
                if (request.RequestType == DataRequestType.Send)
                {
                    if (_handshakeState == HandshakeState.ClientWaitForFinished ||
                        _handshakeState == HandshakeState.ServerWaitForFinished)
                    {
                        if (
                            _firstErrorFromSendTask == null &&
                            !error.HasObjectDisposedException())
                        {
                            _firstErrorFromSendTask = error;
                        }
                        return;
                    }
                }

                // A downgrade-required error completes the handshake task with a result holding
                // the error, so awaiting it does not throw. The request's own task is first
                // awaited through FuncUtils.WithTaskExceptionGuard.
                if (error.IsDowngradeRequiredError())
                {
                    if (request.Task != null)
                    {
                        await FuncUtils.WithTaskExceptionGuard(() => request.Task).ConfigureAwait(false);
                    }
                    _atomicHandshakeTcs.Value.TrySetResult(error);
                    return;
                }

                // Uses the error's exception if it has one. Otherwise a Tls13Exception is built
                // from the alert's text, or from the unknown-reason message when there is no
                // alert.
                Exception handshakeException =
                    error.Exception.GetValueOrElse(
                        new Tls13Exception(error.Alert.Match(
                            alert => alert.ToTlsExceptionFriendlyString(),
                            () => HANDSHAKE_FAILED_GENERIC_ERROR_UNKNOWN_REASON)));

                // The stored send error is added after the current error in an AggregateException,
                // unless the current error involves disposal.
                if (_firstErrorFromSendTask != null)
                {
                    var firstErrorFromSendTaskException = _firstErrorFromSendTask.Exception;
                    if (firstErrorFromSendTaskException.IsSome && !error.HasObjectDisposedException())
                    {
                        handshakeException = new AggregateException(
                            handshakeException, firstErrorFromSendTaskException.UnsafeGetValue());
                    }
                }
                trySetHandshakeException(handshakeException);
            }
            catch (Exception ex)
            {
                trySetHandshakeException(ex);
            }
        }

        private void trySetHandshakeException(Exception innerException)
        {
            var handshakeTcs = _atomicHandshakeTcs.Value;
            // Does nothing before start or after completion, so the first failure wins.
            if (handshakeTcs == null || handshakeTcs.Task.IsCompleted)
                return;

            if (innerException != null)
                Tls13Tools.DebugWrite("Handshake task completed - exception: ", innerException);

            // Disposal cancels the handshake task instead of faulting it.
            if (innerException is ObjectDisposedException)
            {
                _atomicHandshakeTcs.Value.TrySetCanceled();
            }
            else
            {

                // Timeouts get a fixed message and Timeout status; other failures get the generic
                // message, with the cause kept as the inner exception.
                var ex = innerException.IsTimeoutException()
                             ? new Tls13HandshakeException(HANDSHAKE_FAILED_TIMEOUT_ERROR, innerException,
                                                           NetworkSessionExceptionStatus.Timeout)
                             : new Tls13HandshakeException(getGenericHandshakeFailedMessage(innerException),
                                                           innerException);
                _atomicHandshakeTcs.Value.TrySetException(ex);
            }
        }

        private static string getGenericHandshakeFailedMessage(Exception innerException)
        {
            // For example, an inner message "abc" gives "Handshake failed due to: abc".
            return innerException == null
                       ? HANDSHAKE_FAILED_GENERIC_ERROR_UNKNOWN_REASON
                       : StringUtil.Format("{0}{1}", HANDSHAKE_FAILED_GENERIC_ERROR, innerException.Message);
        }


        /// <summary>
        /// Null until StartHandshakeAsync installs the single completion source, which then never
        /// changes.
        /// </summary>
        private readonly AtomicReference<PreventInliningTaskCompletionSource<Tls13Result<TlsVersion>>> _atomicHandshakeTcs;
        private readonly Func<Tls13Result<HandshakeMessageBase>, IDataFlowContext, Task<int>> _handshakeMessageNode;
        private string _name;

        private readonly ITlsDataFlowChannel _tlsDataFlowChannel;

        private volatile bool _disposed;
        /// <summary>
        /// Written by result processing and read by GetHandshakeStateAsync without locking.
        /// </summary>
        private volatile HandshakeState _handshakeState;
        /// <summary>
        /// Null between receives; it counts the remaining messages of the current receive.
        /// </summary>
        private int? _messagesFromLastReceiveCounter;

        private readonly EndPointRole _endPointRole;
        private readonly ITlsConnectionInfo _tlsConnectionInfo;
        private readonly bool _disableRecursiveAsyncCalls;

        /// <summary>
        /// Never cleared, so it can be attached to any later failure.
        /// </summary>
        private Tls13Error _firstErrorFromSendTask;
        /// <summary>
        /// The counter whose record limit is currently being watched.
        /// </summary>
        private RecordCounter _lastRecordCounter;
        /// <summary>
        /// Cancels the wait on the previously watched counter and is canceled again on disposal.
        /// </summary>
        private CancellationTokenSource _initKeyUpdateCts;
        /// <summary>
        /// Assigned only by the caller that installed the completion source, and awaited during
        /// disposal.
        /// </summary>
        private Task<Tls13Result<TlsVersion>> _initHandshakeTask;
    }
}
