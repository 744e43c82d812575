/*
 * Implements the shared core of a TLS 1.3 channel: user send and receive calls become data
 * requests that are handed to a network data-flow context, and the messages that come back are
 * processed. Derived classes supply the self-message scheduling, the request factories and the
 * core send and receive paths. This base class keeps the state they share: the list of in-progress
 * requests, the decrypted application data not yet copied to a user buffer, the current key
 * schedule and the lifecycle flags for send, receive and shutdown. State changes are routed
 * through ScheduleSelfMessageAsync so they run as queued messages. The three HandleMessageAsync
 * overloads process receive results, send completions and queued functions, and failures funnel
 * into OnUnknownException and MakeChannelInvalid, which stop communication, cancel pending
 * requests and propagate the error.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Rebex.Net.DataFlow;
using Rebex.Net.Tls;
using Rebex.Net.Tls.Services;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.AlertProtocol.Processors;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.Utils;
using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Net.Channels;
using Rebex.Net.Channels.Internal;
using Rebex.Net.Tls13.Compatibility;
using Rebex.Utils.Functional;
using ContentType = Rebex.Net.Tls13.RecordProtocol.ContentType;

namespace Rebex.Net.Tls13.DataFlow
{
    internal abstract class TlsDataFlowChannelBase : ITlsDataFlowChannel, ITlsReceiveChannel, IDataAvailableProvider
    {
        #region Static

        /// <summary>
        /// Message handed to the lifecycle's disposed check; it is built once, with the class name
        /// filled in.
        /// </summary>
        private static readonly string DISPOSE_MESSAGE = StringUtil.Format("TLS 1.3: Cannot access a disposed instance ({0}).", nameof(TlsDataFlowChannelBase));

        /// <summary>
        /// Thrown by TryPrepareSendDataRequest when an alert or handshake payload has no bytes;
        /// empty application data is not rejected by that check.
        /// </summary>
        public const string SEND_OPERATION_FAILED_EMPTY_DATA_ERROR = "Send operation failed. Data for handshake message/alert should not be empty.";
        public const int DEFAULT_POOL_OBJECT_MAX_SIZE = 3;

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed from non-DEBUG
        /// builds, so there a disposed instance is not detected by this helper.
        /// </summary>
        [Conditional("DEBUG")]
        protected void ThrowIfDisposed() => _channelLifecycle.ThrowIfDisposed<TlsDataFlowChannelBase>(DISPOSE_MESSAGE);

        /// <summary>
        /// A stopped send is reported through CREATE_GENERAL_TLS13_EXCEPTION_FUNC, so the caller
        /// sees a general TLS 1.3 exception.
        /// </summary>
        protected void ThrowIfSendStopped() => _channelLifecycle.ThrowIfSendStopped(CREATE_GENERAL_TLS13_EXCEPTION_FUNC);

        /// <summary>
        /// Receiving stays possible after the lifecycle stops it, as long as decrypted application
        /// data is still buffered. This lets a caller drain bytes that arrived before, for example,
        /// the peer's close_notify made HandleDataFlowError stop receiving.
        /// </summary>
        protected void ThrowIfReceiveStopped()
        {
            if (HasReceivedAppData())
            {
                return;
            }

            _channelLifecycle.ThrowIfReceiveStopped(CREATE_GENERAL_TLS13_EXCEPTION_FUNC);
        }

        protected virtual void ThrowIfNotStarted()
        {
        }

        /// <summary>
        /// The close_notify alert is serialized once, when the type is initialized, and the same
        /// SendDataInfo is reused by every shutdown.
        /// </summary>
        protected static readonly SendDataInfo CACHED_CLOSE_NOTIFY_SEND_DATA_INFO = createCloseNotifySendInfo();

        /// <summary>
        /// The method group is converted to a delegate once and shared by all the throw helpers.
        /// </summary>
        protected static readonly Func<Exception, Exception> CREATE_GENERAL_TLS13_EXCEPTION_FUNC = Tls13Exception.CreateGeneralTls13Exception;

        #endregion

        #region Fields

        /// <summary>
        /// Data which is being read from network layer.
        /// </summary>
        private ArrayView<byte> _lastUsedReceivedData;

        /// <summary>
        /// A buffer which is returned into pool once it has been consumed.
        /// We need to remember it because the <see cref="_lastUsedReceivedData"/> is never used as "returnable" data view thus we need another field to remember it.
        /// </summary>
        private ArrayView<byte> _lastUsedReceivedDataOriginal;

        /// <summary>
        /// Starts at -1 so the pre-increment in GetNextRequestId hands out 0 as the first id.
        /// </summary>
        private long _requestIdCounter;

        /// <summary>
        /// Copied from each receive result in HandleMessageAsync and passed to the next
        /// CreateReceiveDataRequest call, which carries over whether a record was left partly
        /// processed.
        /// </summary>
        private bool _previousRequestHasRecordFragment;
        /// <summary>
        /// The most recent request built by TryPrepareSendDataRequest. ChangeSecrets marks it as
        /// the owner of the outgoing key schedule instead of disposing that schedule.
        /// ReactToNewChannelMessage clears it once that same request has been handled.
        /// </summary>
        private SendDataRequest _lastSendRequest;
        /// <summary>
        /// Requests that were still in progress when CancelPendingRequests ran. Each cancellation
        /// appends a snapshot instead of replacing the sequence, so entries accumulate over the
        /// channel's life.
        /// </summary>
        private IEnumerable<IDataRequest> _lastSeenRequestsInProgress;

        /// <summary>
        /// Holds the send and receive permission flags, the shutdown task and source, the
        /// close_notify switch and the stored channel exception that all the Throw helpers consult.
        /// </summary>
        private readonly PseudoChannelLifecycle _channelLifecycle;

        /// <summary>
        /// Builds the network data-flow context for a new request. Every creation path calls it
        /// before the request is added to the in-progress list.
        /// </summary>
        private readonly Func<IDataRequest, IDataFlowContext> _networkContextFactory;
        /// <summary>
        /// Decrypted application data waiting behind _lastUsedReceivedData, consumed in arrival
        /// order by FillBufferWithReceivedData.
        /// </summary>
        private readonly Queue<ArrayView<byte>> _receivedDataQueue;
        /// <summary>
        /// Requests handed to the network and not yet finished. They are added by
        /// HandleAddRequestInProgress, removed in ReactToNewChannelMessage and cleared all at once
        /// by CancelPendingRequests.
        /// </summary>
        private readonly List<DataRequest> _requestsInProgress;
        private readonly ChannelTimeoutInfo _timeouts;
        private readonly int _tlsConnectionId;

        #endregion

        #region Properties

        public abstract string FriendlyName { get; }

        public int TlsConnectionId => _tlsConnectionId;

        protected PseudoChannelLifecycle ChannelLifecycle => _channelLifecycle;
        /// <summary>
        /// Shared token source for receive and handshake requests. CancelPendingRequests cancels
        /// it, and ReactToNewChannelMessage never disposes it because many requests use it.
        /// </summary>
        protected CancellationTokenSource ReceiveCts { get; private set; }
        /// <summary>
        /// Shared send token source, cancelled as the last step of ShutdownAsync. Like ReceiveCts,
        /// it is not disposed per request.
        /// </summary>
        public CancellationTokenSource SendCts { get; private set; }

        protected Func<IDataRequest, IDataFlowContext> NetworkContextFactory => _networkContextFactory;
        protected Queue<ArrayView<byte>> ReceivedDataQueue => _receivedDataQueue;
        /// <summary>
        /// Error sink taken from the channel data and wrapped with ToTaskExceptionGuardFunc;
        /// MakeChannelInvalid calls it as its final step.
        /// </summary>
        protected Func<Tls13Error, IDataFlowContext, Task> PropagateErrorFunc { get; private set; }
        /// <summary>
        /// Current traffic secrets. The value is None until ChangeSecrets installs a schedule, and
        /// it is only replaced inside a scheduled message.
        /// </summary>
        protected Optional<KeyScheduleResultBase> KeyScheduleResult { get; set; }
        protected ILog Log { get; private set; }

        #endregion Properties

        /// <summary>
        /// Only the connection id, log, context factory, error sink and timeouts come from the
        /// channel data. Everything else starts empty: no key schedule, an already completed
        /// last-send task, an id counter of -1 and fresh send and receive token sources.
        /// </summary>
        protected TlsDataFlowChannelBase(TlsDataFlowChannelData tlsDataFlowChannelData)
        {
            if (tlsDataFlowChannelData == null)
            {
                throw new ArgumentNullException(nameof(tlsDataFlowChannelData));
            }

            _tlsConnectionId = tlsDataFlowChannelData.TlsConnectionId;

            _channelLifecycle = new PseudoChannelLifecycle();
            KeyScheduleResult = Optional<KeyScheduleResultBase>.None;
            Log = tlsDataFlowChannelData.Log;
            _networkContextFactory = tlsDataFlowChannelData.NetworkContextFactory;
            PropagateErrorFunc = tlsDataFlowChannelData.PropagateErrorFunc.ToTaskExceptionGuardFunc();
            _timeouts = tlsDataFlowChannelData.Tl13ChannelSettings.Timeouts;

            _receivedDataQueue = new Queue<ArrayView<byte>>();
            // Starts as a completed task, so ShutdownAsync does not wait when nothing was ever
            // sent.
            LastSendTask = new AtomicReference<Task>(TaskTools.CompletedTask);
            _requestIdCounter = -1;
            _requestsInProgress = new List<DataRequest>();
            IsReceiveInProgress = false;
            SendCts = new CancellationTokenSource();
            ReceiveCts = new CancellationTokenSource();
            _lastSeenRequestsInProgress = Enumerable.Empty<IDataRequest>();

            // With both views empty, HasReceivedAppData is false until the first application data
            // is received.
            _lastUsedReceivedData = _lastUsedReceivedDataOriginal = ArrayView<byte>.Empty;
        }

        /// <summary>
        /// Task of the latest send. ShutdownAsync awaits it before sending close_notify, and a
        /// downgrade error hands it to the exception as Tls13Completion.
        /// </summary>
        protected AtomicReference<Task> LastSendTask { get; private set; }
        /// <summary>
        /// Set to true when TryPrepareReceiveDataRequest creates a network receive request, and
        /// cleared by HandleNextReceiveRequestAsync.
        /// </summary>
        protected bool IsReceiveInProgress { get; set; }
        protected long RequestIdCounter { get => _requestIdCounter; set => _requestIdCounter = value; }
        protected IEnumerable<IDataRequest> LastSeenRequestsInProgress { get => _lastSeenRequestsInProgress; set => _lastSeenRequestsInProgress = value; }
        protected ChannelTimeoutInfo Timeouts => _timeouts;

        public abstract Task<int> GetDataAvailableCount();

        #region IChannelAsyncNew

        /// <summary>
        /// A zero-length segment completes at once with 0 without creating a request, because an
        /// empty buffer would otherwise be treated as a polling receive. Any other segment starts a
        /// receive with the default receive timeout and no user cancellation.
        /// </summary>
        public virtual Task<int> ReceiveAsync(ArraySegment<byte> data)
        {
            if (data.Count == 0)
            {
                return TaskTools.CompletedTaskIntZero;
            }

            return BeginReceiveAsync((ArrayView<byte>)data, ScheduledOperationTaskType.FinalResultTask, CancellationToken.None, _timeouts.ReceiveTimeout);
        }

        /// <summary>
        /// A plain send is application data with no explicit key schedules, and sending is not
        /// stopped after it.
        /// </summary>
        public virtual Task<int> SendAsync(ArraySegment<byte> data)
        {
            return SendAsync(new SendDataInfo(data, ContentType.ApplicationData), Optional<KeyScheduleResultBase>.None, Optional<KeyScheduleResultBase>.None, false);
        }

        /// <summary>
        /// Only the first caller gets true from BeginShutdown; later callers just await the same
        /// shutdown task. The first caller waits for the last send, schedules the close_notify
        /// alert in the channel's queue and then waits for the shutdown task, bounded by
        /// CleanUpTimeout. The finally block marks shutdown complete and cancels SendCts on every
        /// path.
        /// </summary>
        public virtual async Task ShutdownAsync()
        {
            if (!_channelLifecycle.BeginShutdown())
            {
                await _channelLifecycle.ShutdownTask.ConfigureAwait(false);
                return;
            }

            try
            {
                Log.Write(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - awaiting last send task.");
                try
                {
                    // close_notify has to go after any pending data, so the last send is awaited
                    // first. Its failure is only logged, because the channel is being closed
                    // anyway.
                    await LastSendTask.Value.ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Log.Write(LogLevel.Verbose, "TLS", ex.ToString());
                    // Will not propagate send exception to shutdown. Shutdown means that we won't use this channel anymore.
                }

                // The same completion source is passed both as the scheduled message's result and
                // into SendCloseNotifyAlert, which completes it. Awaiting the scheduled call
                // therefore waits for SendCloseNotifyAlert to set it: after the send when
                // recursion is allowed, right after starting it otherwise.
                var beginShutdownTcs = new PreventInliningTaskCompletionSource<int>();
                await ScheduleSelfMessageAsync(async () => await SendCloseNotifyAlert(beginShutdownTcs).ConfigureAwait(false), beginShutdownTcs, ScheduledOperationTaskType.FinalResultTask).ConfigureAwait(false);

                // Waiting on the lifecycle's shutdown task is bounded by CleanUpTimeout. Any
                // exception from this block, including one from the wait, is caught below and only
                // logged.
                await TaskMethodsShim.WaitAsync(_channelLifecycle.ShutdownTask, _timeouts.CleanUpTimeout).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.WriteFormat(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while shutdown: {0}", ex);
            }
            finally
            {
                // Runs on every path, so a shutdown always leaves the shutdown task completed and
                // the send token cancelled, even when close_notify could not be sent.
                _channelLifecycle.CompleteShutdownTask();
                SendCts.Cancel();
            }
        }

        #endregion IChannelAsyncNew

        /// <summary>
        /// Passes an empty buffer, which marks a receive that only polls for incoming data instead
        /// of copying bytes to a caller.
        /// </summary>
        public virtual Task<int> RequestReceiveAsync(ScheduledOperationTaskType scheduledOperationTaskType)
        {
            return RequestReceiveAsync(scheduledOperationTaskType, _timeouts.ReceiveTimeout);
        }

        public Task<int> RequestReceiveAsync(ScheduledOperationTaskType scheduledOperationTaskType, TimeSpan receiveTimeout)
        {
            return BeginReceiveAsync(ArrayView<byte>.Empty, scheduledOperationTaskType, CancellationToken.None, receiveTimeout);
        }

        /// <summary>
        /// Result codes passed to CompleteRequest: -1 for requests of type Other, or for a
        /// non-application record on a request that received no data; 1 for a non-application
        /// record on a request that did receive data; the copied byte count for application data;
        /// -255 when a polling request found data and queued it; -2 when a retry would be needed
        /// but recursion is not allowed.
        /// </summary>
        public async Task HandleMessageAsync(IChannelDataReceivedMessage receivedMessage)
        {
            ThrowIfNotStarted();
            if (receivedMessage == null)
            {
                throw new ArgumentNullException(nameof(receivedMessage));
            }

            if (receivedMessage.Request.RequestType == DataRequestType.Other)
            {
                receivedMessage.Request.CompleteRequest(-1);
                return;
            }

            var receiveDataRequest = receivedMessage.ReceiveDataRequest;
            // Remembered before processing so the next receive request, built in
            // TryPrepareReceiveDataRequest, knows whether a record fragment is still pending.
            _previousRequestHasRecordFragment = receiveDataRequest.HasUnprocessedRecordFragment;
            Exception cachedEx = null;
            try
            {
                _channelLifecycle.MinOneIoSocketOperationSuccessful = true;
                var dataView = receivedMessage.Data;
                int dataLength = 0;
                if (receivedMessage.ContentType == ContentType.ApplicationData)
                {
                    // An empty application data record gives the caller nothing. A fresh receive
                    // is therefore started with the same user buffer, completion source, token and
                    // timeout; when recursion is not allowed, the request completes with -2
                    // instead.
                    if (dataView.IsEmpty)
                    {
                        Log.Write(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Received empty application data.");
                        if (IsRecursiveAsyncCallAllowed)
                        {
                            var initResult = TryPrepareReceiveDataRequest(receiveDataRequest.UserBuffer, KeyScheduleResult, receiveDataRequest.TaskCompletionSource, receiveDataRequest.CancellationToken, receiveDataRequest.Timeout);
                            await ReceiveCoreAsync((Tls13Result<ReceiveDataRequest>)initResult.DataRequest, initResult.NetworkContext).ConfigureAwait(false);
                        }
                        else
                        {
                            receiveDataRequest.CompleteRequest(-2);
                        }
                        return;
                    }

                    // dataLength is still 0 here, so the check means: the request had an empty
                    // buffer and there is data. The data is then queued, not copied, and -255
                    // reports that data is available. For example, a polling receive that gets a
                    // 100-byte record grows the queue by 100 bytes and completes with -255.
                    if (shouldStoreSurrogateDataLengthForEmptyReceiveRequest(receiveDataRequest, dataLength, dataView))
                    {
                        dataLength = -255;
                        EnqueueReceivedData(dataView);
                    }
                    else
                    {
                        // Copies as much as the user buffer holds; whatever does not fit stays
                        // buffered for later receives.
                        dataLength = FillBufferWithReceivedData(receivedMessage.Request.UserBuffer, dataView);
                    }

                    // The received view is now held by this channel's buffers, which later release
                    // it in FillBufferWithReceivedData or ReleaseReceiveBuffers. The request is
                    // therefore told to disown it.
                    receiveDataRequest.DisownSystemBuffers();
                }
                else
                {
                    // For a non-application record, 1 means the request did get data and -1 means
                    // it did not.
                    dataLength = receiveDataRequest.WasDataReceived ? 1 : -1;

                    // A caller with a non-empty buffer is waiting for application data, so a
                    // non-application record does not finish its call. The receive restarts with
                    // the same parameters, or completes with -2 when recursion is not allowed.
                    if (isRequestForApplicationData(receiveDataRequest))
                    {
                        if (IsRecursiveAsyncCallAllowed)
                        {
                            var initResult = TryPrepareReceiveDataRequest(receiveDataRequest.UserBuffer, KeyScheduleResult, receiveDataRequest.TaskCompletionSource, receiveDataRequest.CancellationToken, receiveDataRequest.Timeout);
                            await ReceiveCoreAsync((Tls13Result<ReceiveDataRequest>)initResult.DataRequest, initResult.NetworkContext).ConfigureAwait(false);
                        }
                        else
                        {
                            receiveDataRequest.CompleteRequest(-2);
                        }
                        return;
                    }
                }

                // The request is completed first so its caller can continue; the next-request hook
                // then runs, which in this base class only clears IsReceiveInProgress.
                receiveDataRequest.CompleteRequest(dataLength);
                await HandleNextReceiveRequestAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cachedEx = ex;
            }

            // A failure completes the request with the exception and then invalidates the whole
            // channel through OnUnknownException.
            if (cachedEx != null)
            {
                receiveDataRequest.CompleteRequest(cachedEx);
                await OnUnknownException(cachedEx, receiveDataRequest.TaskCompletionSource).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Send completion simply reports the byte count from the message to the request; only a
        /// failure while doing so affects the channel.
        /// </summary>
        public async Task HandleMessageAsync(IChannelDataSendMessage sendMessage)
        {
            ThrowIfNotStarted();

            if (sendMessage == null)
            {
                throw new ArgumentNullException(nameof(sendMessage));
            }

            var sendRequest = sendMessage.Request;
            Exception cachedEx = null;
            try
            {
                _channelLifecycle.MinOneIoSocketOperationSuccessful = true;
                sendRequest.CompleteRequest(sendMessage.BytesSent);
            }
            catch (Exception ex)
            {
                cachedEx = ex;
            }

            if (cachedEx != null)
            {
                await OnUnknownException(cachedEx, sendRequest.TaskCompletionSource).ConfigureAwait(false);
            }
        }


        /// <summary>
        /// Runs a function queued by ScheduleSelfMessageAsync. On failure the channel is
        /// invalidated using the message's empty context, and the message's completion source is
        /// faulted. Reset is always attempted afterwards, and its own exception is swallowed so the
        /// first error stays the reported one.
        /// </summary>
        public async Task HandleMessageAsync(IRunFuncMessage message)
        {
            ThrowIfNotStarted();

            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            Exception cachedEx = null;
            try
            {
                await message.Run().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cachedEx = ex;
            }

            if (cachedEx != null)
            {
                await OnUnknownException(cachedEx, message.Tcs, message.GetEmptyContext()).ConfigureAwait(false);
                message.Tcs.TrySetException(cachedEx);
            }

            try
            {
                message.Reset();
            }
            catch (Exception)
            {
                // We're already relying on last exception
            }
        }

        #region IRecordChannel

        /// <inheritdoc />
        /// <param name="dataKeySchedule"> Key schedule of the data which is being passed in. </param>
        /// <param name="newKeyScheduleAfterSend">by this param we can express whether all required secrets for the incoming data were already generated</param>
        public virtual Task<int> SendAsync(SendDataInfo sendDataInfo, Optional<KeyScheduleResultBase> dataKeySchedule, Optional<KeyScheduleResultBase> newKeyScheduleAfterSend, bool stopSend)
        {
            // Fails before any request is created when sending has been stopped; stopSend is
            // passed through to BeginSendAsync unchanged.
            ThrowIfSendStopped();
            return BeginSendAsync(sendDataInfo, dataKeySchedule, newKeyScheduleAfterSend, stopSend);
        }

        /// <inheritdoc />
        public Task<int> SendAsync(SendDataInfo sendDataInfo, Optional<KeyScheduleResultBase> dataKeySchedule, Optional<KeyScheduleResultBase> newKeyScheduleAfterSend)
        {
            // Overload that never stops sending after this payload.
            return SendAsync(sendDataInfo, dataKeySchedule, newKeyScheduleAfterSend, false);
        }

        #endregion IRecordChannel

        /// <summary>
        /// Creates a data flow context that is used for sending handshake messages.
        /// </summary>
        /// <returns>Data flow context</returns>
        public virtual async Task<IDataFlowContext> CreateDataFlowContextForHandshakeAsync()
        {
            // The request id, network context and in-progress entry are created inside a scheduled
            // message, so they follow the channel's processing order. The captured context is read
            // only after that message has finished.
            ThrowIfNotStarted();

            IDataFlowContext context = null;
            await ScheduleSelfMessageAsync(() =>
            {
                    var dataRequest = CreateHandshakeRequest();
                    context = _networkContextFactory(dataRequest);
                    HandleAddRequestInProgress(dataRequest);
                    return TaskTools.CompletedTask;
            }, ScheduledOperationTaskType.FinalResultTask).ConfigureAwait(false);
            return context;
        }

        /// <summary>
        /// Replaces the key schedule inside the channel's queue, scheduled as a QueueOperationTask.
        /// If no send request can still be using the old schedule, it is disposed here. Otherwise
        /// the last send request is marked as its owner so it stays valid for that send.
        /// </summary>
        public virtual Task ChangeSecrets(Optional<KeyScheduleResultBase> newSecrets)
        {
            // Since a channel is processing all data requests one by one, it's enough that this particular data request is scheduled within channel's queue
            return ScheduleSelfMessageAsync(() =>
            {
                if (KeyScheduleResult.IsSome)
                {
                    // With no request in progress, or no send pending, the old schedule has no
                    // user left; EnableDispose is called before Dispose.
                    if (_requestsInProgress.Count == 0 || _lastSendRequest == null)
                    {
                        // There is no upstreaming call, dispose the key schedule
                        KeyScheduleResult.UnsafeGetValue().EnableDispose().Dispose();
                    }
                    else
                    {
                        _lastSendRequest.MarkAsSecretsOwner();
                    }
                }

                KeyScheduleResult = newSecrets;

                return TaskTools.CompletedTask;
            }, ScheduledOperationTaskType.QueueOperationTask);
        }

        /// <summary>
        /// Hook for derived classes; the base channel needs no start-up work.
        /// </summary>
        public virtual void Start()
        {
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Synchronous wrapper that blocks the calling thread until DisposeAsync has finished.
            DisposeAsync().AsTask().Wait();
        }

        public async Task DisposeAsync()
        {
            // DoDisposeAsync yields a task whose result is another task. The outer and the inner
            // task are each bounded by CleanUpTimeout, so disposal can wait up to twice that
            // timeout.
            var disposeTask = await TaskMethodsShim.WaitAsync(DoDisposeAsync(), _timeouts.CleanUpTimeout).ConfigureAwait(false);
            await TaskMethodsShim.WaitAsync(disposeTask, _timeouts.CleanUpTimeout).ConfigureAwait(false);
        }

        /// <summary>
        /// Whether re-entrancy of an asynchronous method is allowed
        /// <remarks> Each inheriting class should be aware of chain of (asynchronous) methods started from derived class directly and respect value of this method</remarks>
        /// </summary>
        protected abstract bool IsRecursiveAsyncCallAllowed { get; }

        #region Protected methods

        /// <summary>
        /// If sending is no longer allowed, or the close_notify switch is off (as after a downgrade
        /// error), both completion sources get -1 and nothing is sent. Otherwise a send request for
        /// the cached alert is registered. With recursion allowed the send is awaited; without it,
        /// the send is started without waiting and beginShutdownTcs gets -1 right away. Any
        /// exception faults both sources.
        /// </summary>
        protected virtual async Task SendCloseNotifyAlert(PreventInliningTaskCompletionSource<int> beginShutdownTcs)
        {
            var shutdownTcs = _channelLifecycle.ShutdownTcs;
            try
            {
                if (!_channelLifecycle.SendAllowed || !_channelLifecycle.SendCloseNotifySwitch.IsOn)
                {
                    beginShutdownTcs.TrySetResult(-1);
                    shutdownTcs.TrySetResult(-1);
                    return;
                }

                // The send is driven by an error result that wraps a close_notify alert; the
                // request created next carries the cached alert bytes and beginShutdownTcs.
                var shutDownResult = CreateShutDownError();
                var sendRequest = CreateSendDataRequest(CACHED_CLOSE_NOTIFY_SEND_DATA_INFO, Optional<KeyScheduleResultBase>.None, beginShutdownTcs, CancellationToken.None);
                var networkContext = _networkContextFactory(sendRequest);
                HandleAddRequestInProgress(sendRequest);

                if (IsRecursiveAsyncCallAllowed)
                {
                    await SendCoreAsync(shutDownResult, networkContext).ConfigureAwait(false);
                }
                else
                {
                    SendCoreAsync(shutDownResult, networkContext).Forget();
                    beginShutdownTcs.SetResult(-1);
                }
            }
            catch (Exception ex)
            {
                beginShutdownTcs.TrySetException(ex);
                shutdownTcs.TrySetException(ex);
            }
        }

        /// <summary>
        /// Wraps a fresh close_notify alert in a Tls13Error so the send path treats the shutdown as
        /// an error result.
        /// </summary>
        protected Tls13Result<SendDataRequest> CreateShutDownError()
        {
            return new Tls13Error(createCloseNotifyAlert()).ToTls13Result<SendDataRequest>();
        }

        /// <summary>
        /// Base behaviour only marks receiving as idle; derived classes can override it to start
        /// the next queued receive.
        /// </summary>
        protected virtual Task HandleNextReceiveRequestAsync()
        {
            IsReceiveInProgress = false;
            return TaskTools.CompletedTask;
        }

        /// <summary>
        /// Wraps the function in a RunFuncMessage and uses that message's own completion source as
        /// the result.
        /// </summary>
        protected virtual Task<int> ScheduleSelfMessageAsync(Func<Task> selfMessage, ScheduledOperationTaskType scheduledReturnTaskType)
        {
            var message = new RunFuncMessage(selfMessage);
            return ScheduleSelfMessageAsync(message, message.Tcs, scheduledReturnTaskType);
        }

        /// <summary>
        /// Variant for callers that complete the given completion source themselves, as
        /// SendCloseNotifyAlert does during shutdown.
        /// </summary>
        protected virtual Task<int> ScheduleSelfMessageAsync(Func<Task> selfMessage, PreventInliningTaskCompletionSource<int> tcs, ScheduledOperationTaskType scheduledReturnTaskType)
        {
            return ScheduleSelfMessageAsync(new RunFuncMessage(selfMessage), tcs, scheduledReturnTaskType);
        }

        protected abstract Task<int> ScheduleSelfMessageAsync(IChannelMessage selfMessage, PreventInliningTaskCompletionSource<int> tcs, ScheduledOperationTaskType scheduledReturnTaskType);

        /// <summary>
        /// Logs the exception, wraps it as a TLS 1.3 exception and invalidates the channel with the
        /// original exception. The finally block faults tcs with the wrapped exception even if
        /// invalidation throws. If wrapping itself throws, tcs gets the original exception. A null
        /// tcs is allowed.
        /// </summary>
        protected Task OnUnknownException(Exception ex, PreventInliningTaskCompletionSource<int> tcs, IDataFlowContext originalContext = null)
        {
            var resultEx = ex;

            try
            {
                Log.WriteFormat(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", ex);
                resultEx = Tls13Exception.WrapAsTls13Exception(ex);
                return MakeChannelInvalid(ex, originalContext);
            }
            finally
            {
                tcs?.TrySetException(resultEx);
            }
        }

        /// <summary>
        /// Releases the partly consumed view and every queued view, emptying the queue.
        /// </summary>
        protected void ReleaseReceiveBuffers()
        {
            _lastUsedReceivedDataOriginal.Release();
            while (_receivedDataQueue.Count > 0)
            {
                var receivedData = _receivedDataQueue.Dequeue();
                receivedData.Release();
            }
        }

        /// <summary>
        /// Stops communication and cancels pending requests; failures there are only logged. The
        /// finally block stores the exception and completes the shutdown task regardless. The error
        /// is then converted to a Tls13Error and propagated, with the empty context when no context
        /// was given.
        /// </summary>
        protected Task MakeChannelInvalid(Exception ex, IDataFlowContext originalContext)
        {
            try
            {
                _channelLifecycle.StopCommunication();
                CancelPendingRequests();
            }
            catch (Exception e)
            {
                Log.WriteFormat(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while invalidating channel: {0}", e);
            }
            finally
            {
                _channelLifecycle.ChannelException = ex;
                _channelLifecycle.CompleteShutdownTask();
            }

            return PropagateErrorFunc((Tls13Error)ex, originalContext ?? EmptyDataFlowContext.Instance);
        }

        /// <summary>
        /// Cancelling ReceiveCts reaches every receive and handshake request created with it. The
        /// list is copied with ToArray before Concat because Concat is lazy and the list is cleared
        /// on the next line.
        /// </summary>
        protected virtual void CancelPendingRequests()
        {
            ReceiveCts.Cancel();

            if (_requestsInProgress.Count > 0)
            {
                _lastSeenRequestsInProgress = _lastSeenRequestsInProgress.Concat(_requestsInProgress.ToArray());
            }

            _requestsInProgress.Clear();
        }

        /// <summary>
        /// Counts every buffered byte: for example, 10 bytes left in the current view plus queued
        /// views of 100 and 50 bytes give 160.
        /// </summary>
        protected int GetReceivedAvailableBytesCore()
        {
            return _receivedDataQueue.Sum(view => view.Count) + _lastUsedReceivedData.Count;
        }

        /// <summary>
        /// Handles the given channel message result.
        /// </summary>
        /// <param name="context">Data flow context of the request.</param>
        protected async Task ReactToNewChannelMessage(Tls13Result<IChannelMessage> resultMessage, IDataFlowContext context)
        {
            // Message results arrive for requests of any kind, so the context's request is treated
            // as a generic DataRequest.
            var dataRequest = context.Request as DataRequest;
            Exception cachedEx = null;
            try
            {
                // A result for a request that has already been completed is ignored; results on
                // the empty context are always processed.
                if (!context.IsEmpty && dataRequest.IsCompleted)
                {
                    return;
                }

                if (resultMessage.HasError)
                {
                    await HandleDataFlowError(resultMessage.Error, dataRequest, context).ConfigureAwait(false);
                }
                else
                {
                    await HandleDataFlowResponse(resultMessage.Value, context).ConfigureAwait(false);
                    // The context's reference is released only after a successful response has
                    // been processed.
                    context.DecrementRef();
                }

                // Reached for both successful responses and handled errors, so the request leaves
                // the in-progress list either way.
                HandleRemoveRequestInProgress(dataRequest);
            }
            catch (Exception ex)
            {
                cachedEx = ex;
            }
            finally
            {
                // Once the latest send has been handled, it no longer holds the key schedule, so
                // the next ChangeSecrets can dispose the old schedule directly.
                if (_lastSendRequest != null && _lastSendRequest.Id == dataRequest.Id)
                {
                    _lastSendRequest = null;
                }
            }

            try
            {
                if (cachedEx != null)
                {
                    // Log the error
                    await OnUnknownException(cachedEx, dataRequest.TaskCompletionSource).ConfigureAwait(false);
                    dataRequest.CompleteRequest(cachedEx);
                }
            }
            finally
            {
                // A token source other than the shared ReceiveCts and SendCts belongs to this one
                // request and is disposed once the request has been handled.
                if (dataRequest.DataFlowCts != ReceiveCts && dataRequest.DataFlowCts != SendCts)
                {
                    dataRequest.DataFlowCts.Dispose();
                }
            }
        }

        /// <summary>
        /// Adds data request to the processing queue
        /// </summary>
        /// <param name="dataRequest">A request to be added to queue</param>
        protected virtual void HandleAddRequestInProgress(DataRequest dataRequest)
        {
            _requestsInProgress.Add(dataRequest);
        }

        /// <summary>
        /// Removes data request from the processing queue
        /// </summary>
        /// <param name="dataRequest">A request to be removed from queue</param>
        protected virtual void HandleRemoveRequestInProgress(DataRequest dataRequest)
        {
            _requestsInProgress.Remove(dataRequest);
        }

        /// <summary>
        /// Creates a data request for the handshake.
        /// </summary>
        /// <returns>New handshake data request.</returns>
        protected virtual HandshakeDataRequest CreateHandshakeRequest()
        {
            // Handshake requests carry no buffer and use ReceiveCts, so CancelPendingRequests
            // cancels them as well.
            return new HandshakeDataRequest(default(ArrayView<byte>), TlsConnectionId, GetNextRequestId(), ReceiveCts);
        }

        protected virtual long GetNextRequestId()
        {
            // Pre-increment: with the counter starting at -1, ids run 0, 1, 2 and so on.
            return ++_requestIdCounter;
        }

        protected virtual void EnqueueReceivedData(ArrayView<byte> responseData)
        {
            _receivedDataQueue.Enqueue(responseData);
        }

        protected bool HasReceivedAppData()
        {
            // Data counts as available when the current view still has bytes or the queue is not
            // empty.
            return !_lastUsedReceivedData.IsEmpty || _receivedDataQueue.Count > 0;
        }

        /// <summary>
        /// Handles the response from processor.
        /// </summary>
        /// <param name="message">Message processor's response.</param>
        /// <param name="context">Data flow context.</param>
        protected virtual Task HandleDataFlowResponse(IChannelMessage message, IDataFlowContext context)
        {
            try
            {
                // Only synchronous throws from ProcessMessage are wrapped here; a fault in the
                // returned task passes through unchanged.
                return message.ProcessMessage(this);
            }
            catch (Exception ex)
            {
                throw Tls13Exception.CreateGeneralTls13Exception(ex);
            }
        }

        /// <summary>
        /// Fills given buffer with received and decrypted data.
        ///
        /// Received data is appended at the end of the received data queue and read in order.
        /// </summary>
        /// <param name="requestUserBuffer">A request's buffer to which data will be put.</param>
        /// <param name="requestSystemBuffer">Data received from server. May be smaller/same/bigger than request UserBuffer.</param>
        /// <returns>The used buffer count.</returns>
        protected virtual int FillBufferWithReceivedData(ArrayView<byte> requestUserBuffer, ArrayView<byte> requestSystemBuffer)
        {
            int readByteCount = 0;
            bool hasDecryptedData = HasReceivedAppData();

            if (!requestSystemBuffer.IsEmpty)
            {
                if (!hasDecryptedData)
                {
                    _lastUsedReceivedDataOriginal = requestSystemBuffer;
                    _lastUsedReceivedData = _lastUsedReceivedDataOriginal;
                    hasDecryptedData = true;
                }
                else
                {
                    EnqueueReceivedData(requestSystemBuffer);
                }
            }

            var userBufferCount = requestUserBuffer.Length;
            while (hasDecryptedData)
            {
                // The loop only runs while data exists, so when the current view is empty the
                // queue holds at least one view to dequeue.
                if (_lastUsedReceivedData.IsEmpty)
                {
                    _lastUsedReceivedDataOriginal = _receivedDataQueue.Dequeue();
                    _lastUsedReceivedData = _lastUsedReceivedDataOriginal;
                }

                int count = Math.Min(requestUserBuffer.Count, _lastUsedReceivedData.Count);
                _lastUsedReceivedData.Slice(0, count).CopyTo(requestUserBuffer);
                readByteCount += count;
                _lastUsedReceivedData = _lastUsedReceivedData.Slice(count);

                // A fully consumed view is released back to its pool, using the original view
                // because the sliced one is not returnable.
                if (_lastUsedReceivedData.IsEmpty)
                {
                    _lastUsedReceivedDataOriginal.Release();
                    _lastUsedReceivedDataOriginal = ArrayView<byte>.Empty;
                }

                // Returns as soon as the user buffer is full; any remaining data stays buffered.
                if (userBufferCount == readByteCount)
                {
                    return readByteCount;
                }

                // Advances the destination past the bytes just copied before the next view is
                // read.
                requestUserBuffer = requestUserBuffer.Slice(count);
                hasDecryptedData = HasReceivedAppData();
            }

            return readByteCount;
        }

        /// <summary>
        /// When the user token can never be cancelled, the data-flow source also serves as the
        /// combined one and no linked source is allocated.
        /// </summary>
        protected static DataFlowCtsCombinedCancellationTokenPair CreateLinkedCancelTokens(CancellationToken userCancellationToken, CancellationTokenSource dataflowCts)
        {
            var combinedCts = dataflowCts;
            if (userCancellationToken.CanBeCanceled)
            {
                combinedCts = CancellationTokenSource.CreateLinkedTokenSource(userCancellationToken, dataflowCts.Token);
            }

            return new DataFlowCtsCombinedCancellationTokenPair(dataflowCts, combinedCts);
        }

        /// <summary>
        /// Pairs the data-flow token source, which must not be null, with the combined source; the
        /// two may be the same instance.
        /// </summary>
        protected struct DataFlowCtsCombinedCancellationTokenPair
        {
            public DataFlowCtsCombinedCancellationTokenPair(CancellationTokenSource dataFlowCts, CancellationTokenSource combinedCts)
                : this()
            {
                if (dataFlowCts == null)
                {
                    throw new ArgumentNullException(nameof(dataFlowCts));
                }

                CombinedCts = combinedCts;
                DataFlowCts = dataFlowCts;
            }

            public CancellationTokenSource DataFlowCts { get; private set; }

            public CancellationTokenSource CombinedCts { get; private set; }
        }

        /// <summary>
        /// Result from TryPrepareReceiveDataRequest: the byte count served from buffered data with
        /// no request, -255 for a poll while data is queued, or -1 together with a new request and
        /// its network context.
        /// </summary>
        protected struct InitReceiveResult
        {
            public ReceiveDataRequest DataRequest;
            public int Result;
            public IDataFlowContext NetworkContext;
        }

        /// <summary>
        /// A new send request together with the network context created for it.
        /// </summary>
        protected struct InitSendResult
        {
            public SendDataRequest DataRequest;
            public IDataFlowContext NetworkContext;
        }

        protected abstract Task<int> BeginReceiveAsync(ArrayView<byte> buffer, ScheduledOperationTaskType operationTaskType, CancellationToken cancellationToken, TimeSpan receiveTimeout);
        protected abstract Task<int> BeginSendAsync(SendDataInfo sendDataInfo, Optional<KeyScheduleResultBase> dataKeySchedule, Optional<KeyScheduleResultBase> newKeyScheduleAfterSend, bool stopSend);

        /// <summary>
        /// Performs sending of data to the connected server.
        /// </summary>
        protected abstract Task<int> SendCoreAsync(Tls13Result<SendDataRequest> sendRequest, IDataFlowContext networkContext);
        /// <summary>
        /// The returned task's result is a second task; DisposeAsync waits for both.
        /// </summary>
        protected abstract Task<Task> DoDisposeAsync();

        /// <summary>
        /// Schedules cancellation of all pending requests.
        /// </summary>
        /// <returns>Task.</returns>
        protected async Task ScheduleCancelPendingTasks()
        {
            // Cancellation runs as a queued message, so it does not interleave with requests the
            // channel is currently processing.
            await ScheduleSelfMessageAsync(() =>
                                            {
                                                CancelPendingRequests();
                                                return TaskTools.CompletedTask;
                                            }, ScheduledOperationTaskType.FinalResultTask).ConfigureAwait(false);
        }

        /// <summary>
        /// Handles the response error.
        /// </summary>
        /// <param name="error">Message processor's error.</param>
        /// <param name="dataRequest">DataRequest.</param>
        /// <param name="context">Data flow context.</param>
        protected virtual async Task HandleDataFlowError(Tls13Error error, DataRequest dataRequest, IDataFlowContext context)
        {
            Exception cachedEx = null;
            try
            {
                Log.WriteFormat(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - An exception occurred: {0}", error);
                var exception = error.PrepareExceptionForDataRequest(dataRequest);

                bool isCloseNotifyAlert = error.IsCloseNotifyAlert();
                if (isOurCloseNotifyAlert(dataRequest, isCloseNotifyAlert))
                {
                    _channelLifecycle.StopSending();
                    dataRequest.CompleteRequest(-1);
                    return;
                }

                // After a downgrade no close_notify will be sent. The exception receives
                // LastSendTask as Tls13Completion, and the request reports -3.
                if (error.IsDowngradeRequiredError())
                {
                    _channelLifecycle.ChannelException = error.Exception;
                    _channelLifecycle.SendCloseNotifySwitch.Off();
                    ((Tls13DowngradeRequiredException)exception).Tls13Completion = LastSendTask;
                    dataRequest.CompleteRequest(-3);
                    return;
                }

                if (error.IsReceiveChannelClosedError())
                {
                    dataRequest.CompleteRequest(0);
                    return;
                }

                if (error.HasUserOperationCanceledException(dataRequest) || isCloseNotifyAlert)
                {
                    if (dataRequest.RequestType == DataRequestType.Receive)
                    {
                        if (isCloseNotifyAlert)
                        {
                            // The peer's close_notify blocks further receives. This side answers
                            // with its own close_notify only if no shutdown has begun yet, because
                            // a running ShutdownAsync has already scheduled one. The receive then
                            // reports 0.
                            _channelLifecycle.StopReceiving(); // Block next receive
                            var beginShutdownTcs = new PreventInliningTaskCompletionSource<int>();
                            if (_channelLifecycle.BeginShutdown())
                            {
                                await SendCloseNotifyAlert(beginShutdownTcs).ConfigureAwait(false);
                            }

                            dataRequest.CompleteRequest(0);
                        }
                        else
                        {
                            // A cancelled receive only frees the receive slot for the next
                            // request.
                            await HandleNextReceiveRequestAsync().ConfigureAwait(false);
                        }
                    }
                }
                else
                {
                    await OnUnknownException(exception, dataRequest.TaskCompletionSource, context).ConfigureAwait(false);
                }

                // Reached for cancellations, the peer's close_notify and unknown errors, after the
                // branch above has run.
                dataRequest.CompleteRequest(exception);
            }
            catch (Exception ex)
            {
                cachedEx = ex;
            }

            if (cachedEx != null)
            {
                await OnUnknownException(cachedEx, dataRequest.TaskCompletionSource).ConfigureAwait(false);
                dataRequest.CompleteRequest(cachedEx);
            }
        }

        /// <summary>
        /// Tries to prepare a new "application" data read request.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <param name="tcs">Task completion source.</param>
        /// <param name="cancellationToken">Cancellation token provided by user.</param>
        /// <param name="receiveTimeout">The single read timeout.</param>
        /// <returns>May contain the result of reading already received data or newly created request with a <see cref="IDataFlowContext"/> with it.</returns>
        protected virtual InitReceiveResult TryPrepareReceiveDataRequest(ArrayView<byte> data, Optional<KeyScheduleResultBase> dataKeySchedule, PreventInliningTaskCompletionSource<int> tcs, CancellationToken cancellationToken, TimeSpan receiveTimeout)
        {
            // Passes even when receiving is stopped, as long as data is still buffered.
            ThrowIfReceiveStopped();

            // With a buffer and buffered data, the call is served immediately without network I/O.
            // For example, an 8-byte buffer with 20 buffered bytes gets result 8, and 12 bytes
            // stay buffered.
            if (!data.IsEmpty && HasReceivedAppData())
            {
                int result = FillBufferWithReceivedData(data, ArrayView<byte>.Empty);
                tcs?.TrySetResult(result);
                return new InitReceiveResult { DataRequest = null, Result = result };
            }

            // A polling call is refused once receiving is no longer allowed, even if data is still
            // buffered.
            if (data.IsEmpty && !ChannelLifecycle.ReceiveAllowed)
            {
                _channelLifecycle.ThrowIfReceiveStopped(CREATE_GENERAL_TLS13_EXCEPTION_FUNC);
            }

            if (data.IsEmpty && HasReceivedAppData())
            {
                // Do not start new request for receive polling (input size is 0), because there is data in the queue.
                tcs?.TrySetResult(-255);
                return new InitReceiveResult { DataRequest = null, Result = -255 };
            }

            // New request has to be created since there is no available data that is waiting to be read.
            var newDataRequest = CreateReceiveDataRequest(data, dataKeySchedule, tcs, cancellationToken, receiveTimeout, _previousRequestHasRecordFragment);
            var newRequestContext = _networkContextFactory.Invoke(newDataRequest);
            HandleAddRequestInProgress(newDataRequest);
            // From here a network receive is outstanding until HandleNextReceiveRequestAsync
            // clears the flag.
            IsReceiveInProgress = true;
            return new InitReceiveResult { Result = -1, DataRequest = newDataRequest, NetworkContext = newRequestContext };
        }

        protected virtual InitSendResult TryPrepareSendDataRequest(SendDataInfo sendDataInfo, Optional<KeyScheduleResultBase> dataKeySchedule, PreventInliningTaskCompletionSource<int> tcs, CancellationToken cancellationToken)
        {
            // Checks the stopped state before the argument, so a stopped channel reports that
            // first even when sendDataInfo is null.
            ThrowIfSendStopped();
            if (sendDataInfo == null)
            {
                throw new ArgumentNullException(nameof(sendDataInfo));
            }

            var sendData = sendDataInfo.RawData;

            // Empty application data may be sent; empty alert or handshake payloads are rejected.
            if (sendData.IsEmpty)
            {
                if (sendDataInfo.ContentType == ContentType.Alert || sendDataInfo.ContentType == ContentType.Handshake)
                {
                    throw new Tls13Exception(SEND_OPERATION_FAILED_EMPTY_DATA_ERROR);
                }
            }

            var newDataRequest = CreateSendDataRequest(sendDataInfo, dataKeySchedule, tcs, cancellationToken);
            // Recorded before its context is created, so a ChangeSecrets scheduled after this
            // point hands the old key schedule to this request.
            _lastSendRequest = newDataRequest;

            newDataRequest.ToTls13Result();

            var newRequestContext = _networkContextFactory(newDataRequest);
            HandleAddRequestInProgress(newDataRequest);

            return new InitSendResult { DataRequest = newDataRequest, NetworkContext = newRequestContext };
        }

        protected abstract SendDataRequest CreateSendDataRequest(SendDataInfo sendDataInfo, Optional<KeyScheduleResultBase> dataKeySchedule, PreventInliningTaskCompletionSource<int> tcs, CancellationToken cancellationToken);

        protected abstract ReceiveDataRequest CreateReceiveDataRequest(ArrayView<byte> data, Optional<KeyScheduleResultBase> dataKeySchedule, PreventInliningTaskCompletionSource<int> tcs, CancellationToken cancellationToken, TimeSpan receiveTimeout, bool previousRequestHasRecordFragment);

        protected abstract Task<int> ReceiveCoreAsync(Tls13Result<ReceiveDataRequest> receiveRequest, IDataFlowContext networkContext);

        /// <summary>
        /// The only caller passes a dataLength of 0. The check is true for a polling request when
        /// the response carries data or data is already buffered.
        /// </summary>
        private bool shouldStoreSurrogateDataLengthForEmptyReceiveRequest(IDataRequest originalRequest, int dataLength, ArrayView<byte> responseData)
        {
            return originalRequest.HasEmptyUserDataBuffer
                && dataLength == 0
                && (!responseData.IsEmpty || HasReceivedAppData());
        }

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// The alert is serialized into a rented pooled stream, and its bytes are taken with
        /// ToArray before the using block returns the stream.
        /// </summary>
        private static SendDataInfo createCloseNotifySendInfo()
        {
            var alertProtocolSerializer = new AlertSerializer();
            Alert alert;
            using (var recordData = PacketStreamPool.Default.Rent())
            {
                alert = createCloseNotifyAlert();
                alertProtocolSerializer.Serialize(alert, recordData);
                return new SendDataInfo(recordData.ToArray(), ContentType.Alert, alert);
            }
        }

        /// <summary>
        /// A non-empty user buffer means the caller expects application data; an empty one means it
        /// is only polling.
        /// </summary>
        private static bool isRequestForApplicationData(IDataRequest originalRequest)
        {
            return !originalRequest.HasEmptyUserDataBuffer;
        }

        private static Alert createCloseNotifyAlert()
        {
            // A new alert is built on each call; it is used both for the cached serialized send
            // data and for the shutdown error.
            return new Alert(AlertLevel.Warning, AlertDescription.CloseNotify);
        }

        /// <summary>
        /// A close_notify error on a send request is our own alert being sent; on a receive request
        /// it came from the peer.
        /// </summary>
        private static bool isOurCloseNotifyAlert(IDataRequest dataRequest, bool isCloseNotifyAlert)
        {
            return isCloseNotifyAlert && dataRequest.RequestType == DataRequestType.Send;
        }

        #endregion Private methods
    }
}
