/*
 * Carries clear-text sends and encrypted receives for a TLS 1.3 connection by turning each request
 * into a pooled task object and posting it to an internal data flow, channelFlow. When run, a task
 * begins a send or receive operation through the base Channel and pushes it into the send or
 * receive data flow split from the construction data. Sends that arrive while sending is suspended
 * wait in pendingSends until ResumePendingSends replays them in order. RunLoopAsync runs the
 * lifecycle in a fixed order: start hooks, the fault or completion handler, the supplied main
 * loop, draining and awaiting channelFlow, disposing the four pools, then releasing pending
 * resources. A failure anywhere in that order faults the outer flows, and the lifecycle is
 * completed in every case.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Tls13;
using StringFormatter = Rebex.StringUtil;

namespace Rebex.Net
{
    internal class TlsDataFlowChannel : Channel
    {
        /// <summary>
        /// Pooled unit of work for one receive. It can run the receive under a given protection
        /// state and can then switch the channel's current protection once the receive operation
        /// has been pushed.
        /// </summary>
        private class ReceiveEncryptedTask : PooledTask, ITlsTask
        {
            private TlsDataFlowChannel channel;
            private ReceiveBuffer buffer;
            /// <summary>
            /// When empty, the receive runs under the channel's currentProtection.
            /// </summary>
            private Optional<ProtectionState> protectionBefore;
            /// <summary>
            /// When empty, currentProtection is left unchanged after the receive.
            /// </summary>
            private Optional<ProtectionState> protectionAfter;
            /// <summary>
            /// True when Completion is the lifecycle's SharedCompletion. RunAsync must then call
            /// CompleteShared whether it succeeds or fails.
            /// </summary>
            private bool shared;
            private IObjectPool<ReceiveEncryptedTask> pool;

            public Task Execute(ITaskExecutor executor)
            {
                return executor.Execute(this);
            }

            public TaskType TaskType
            {
                get
                {
                    return TaskType.ReceiveEncrypted;
                }
            }

            public ExtendedValueTaskCompletionSource<int> Completion { get; private set; }

            /// <summary>
            /// Failures are reported through Completion and not rethrown, so a receive error
            /// reaches the caller awaiting the completion task and does not fault the processing of
            /// this task.
            /// </summary>
            public async Task RunAsync()
            {
                try
                {
                    try
                    {
                        channel.EnsureReceivable();
                        Optional<ProtectionState> protection = protectionBefore.OrElse(channel.currentProtection);
                        Channel.ReceiveStart start = channel.BeginReceive(buffer, protection, Completion, CancellationToken.None);
                        await channel.PushReceiveOperationAsync(start.Operation, start.Source).ConfigureAwait(false);
                        // The protection switch happens only after the push has finished. If
                        // anything before it throws, currentProtection keeps its old value.
                        channel.currentProtection = protectionAfter.OrElse(channel.currentProtection);
                    }
                    catch (Exception ex)
                    {
                        Completion.SetException(ex);
                    }
                }
                finally
                {
                    // This runs on success and on failure, so the shared completion reserved by
                    // ReceiveAsync is always closed once the task has run.
                    if (shared)
                    {
                        channel.lifecycle.CompleteShared(null);
                    }
                }
            }

            public void Initialize(TlsDataFlowChannel channel, ReceiveBuffer buffer, Optional<ProtectionState> protectionBefore, Optional<ProtectionState> protectionAfter, ExtendedValueTaskCompletionSource<int> completion, bool shared, IObjectPool<ReceiveEncryptedTask> pool)
            {
                this.channel = channel;
                this.buffer = buffer;
                this.protectionBefore = protectionBefore;
                this.protectionAfter = protectionAfter;
                this.Completion = completion;
                this.shared = shared;
                this.pool = pool;
            }

            /// <summary>
            /// The task goes back to its pool only when pooling is enabled and a pool was given.
            /// Clearing pool afterwards means a second Clean cannot return the same instance twice.
            /// </summary>
            public void Clean()
            {
                if (ObjectPooling.IsEnabled)
                {
                    if (pool != null)
                    {
                        pool.Return(this);
                    }
                }
                pool = null;
            }

            public MessageSource GetSource()
            {
                return MessageSources.Receive;
            }
        }

        /// <summary>
        /// Pooled unit of work for one clear-text send. It either starts the send at once or queues
        /// it while sending is suspended.
        /// </summary>
        private class SendClearTextTask : PooledTask, ITlsTask
        {
            private TlsDataFlowChannel channel;
            private DataSegment<byte> data;
            private CancellationToken cancellationToken;
            private TimeSpan timeout;
            private IObjectPool<SendClearTextTask> pool;

            public Task Execute(ITaskExecutor executor)
            {
                return executor.Execute(this);
            }

            public TaskType TaskType
            {
                get
                {
                    return TaskType.SendClearText;
                }
            }

            public ExtendedValueTaskCompletionSource<int> Completion { get; private set; }

            /// <summary>
            /// Unlike the receive task, this both sets the exception on Completion and rethrows, so
            /// the failure reaches the awaiting caller and also whoever runs the task.
            /// </summary>
            public Task RunAsync()
            {
                try
                {
                    channel.EnsureSendable();
                    bool suspended = channel.sendingSuspended;
                    // While suspended, everything needed to start the send later is captured in a
                    // PendingSend. Completion stays pending until ResumePendingSends or
                    // CancelPendingTasks settles it.
                    if (suspended)
                    {
                        PendingSend pending = new PendingSend(data, Completion, cancellationToken, timeout);
                        channel.pendingSends.Enqueue(pending);
                        return CompletedTasks.Done;
                    }
                    Optional<ProtectionState> protection = channel.currentProtection;
                    Channel.SendStart start = channel.BeginSend(data, protection, Completion, cancellationToken, timeout);
                    // When BeginSend yields no operation, nothing is pushed and the task finishes
                    // at once.
                    if (start.Operation != null)
                    {
                        return channel.PushSendOperationAsync(Envelope.Create<TlsSendOperation>(start.Operation), start.Source);
                    }
                    return CompletedTasks.Done;
                }
                catch (Exception ex)
                {
                    Completion.SetException(ex);
                    throw;
                }
            }

            public void Initialize(TlsDataFlowChannel channel, DataSegment<byte> data, CancellationToken cancellationToken, TimeSpan timeout, ExtendedValueTaskCompletionSource<int> completion, IObjectPool<SendClearTextTask> pool)
            {
                this.channel = channel;
                this.data = data;
                this.cancellationToken = cancellationToken;
                this.timeout = timeout;
                this.Completion = completion;
                this.pool = pool;
            }

            public void Clean()
            {
                if (ObjectPooling.IsEnabled)
                {
                    if (pool != null)
                    {
                        pool.Return(this);
                    }
                }
                pool = null;
            }

            public MessageSource GetSource()
            {
                return MessageSources.Send;
            }
        }

        private const string LoggingSenderName = "TlsDataFlowChannel (1.3)";
        private const string SendRejectedMessage = "SendAsync - could not accept input.";
        private const string ReceiveRejectedMessage = "ReceiveAsync - could not accept input.";

        /// <summary>
        /// Internal sequential flow of task envelopes. Every public send, receive and query is
        /// posted here through EnqueueTask or RunInLoopAsync.
        /// </summary>
        private readonly CompletingDataFlow<Envelope<ITlsTask>> channelFlow;
        private readonly Func<Task> mainLoop;
        /// <summary>
        /// Attached in the constructor and detached in RunLoopAsync right after the main loop ends,
        /// just before channelFlow is drained.
        /// </summary>
        private readonly RefCounter refCounter;
        private readonly IDataFlow<object> alertDataFlow;
        private readonly Func<Envelope<ITlsTask>, MessageSource, Task> processTask;
        private readonly IDataFlow<Envelope<TlsSendOperation>> sendDataFlow;
        /// <summary>
        /// FIFO of sends that arrived while sendingSuspended was set. Order is kept so the bytes go
        /// out in the order they were requested.
        /// </summary>
        private readonly Queue<PendingSend> pendingSends;
        private readonly IDataFlow<Envelope<TlsReceiveOperation>> receiveDataFlow;
        private readonly IObjectPool<TlsSendOperation> sendOperationPool;
        private readonly IObjectPool<TlsReceiveOperation> receiveOperationPool;
        private readonly IObjectPool<ReceiveEncryptedTask> receiveTaskPool;
        private readonly IObjectPool<SendClearTextTask> sendTaskPool;

        /// <summary>
        /// Cached in static fields so all instances share the same factory delegates for their
        /// operation pools.
        /// </summary>
        private static readonly Func<TlsSendOperation> sendOperationFactory = TlsSendOperation.Create;
        private static readonly Func<TlsReceiveOperation> receiveOperationFactory = TlsReceiveOperation.Create;

        public TlsDataFlowChannel(TlsDataFlowChannelData tlsDataFlowChannelData)
            : base(tlsDataFlowChannelData)
        {
            sendDataFlow = tlsDataFlowChannelData.SendDataFlow.Split();
            receiveDataFlow = tlsDataFlowChannelData.ReceiveDataFlow.Split();
            alertDataFlow = tlsDataFlowChannelData.AlertDataFlow.Split();
            mainLoop = tlsDataFlowChannelData.MainLoop;
            refCounter = new RefCounter();
            refCounter.Attach();
            processTask = ProcessTaskAsync;
            // A message passes the filter when it carries a fault, when its task is already
            // completed, or when TaskFilter.ShouldProcess accepts it. Faults from the flow go to
            // OnChannelFlowFault, and the completion callback adds no work.
            channelFlow = FuncDataFlow.CompletionPassing<Envelope<ITlsTask>>(
                FuncDataFlow.Create<Envelope<ITlsTask>>(processTask, ExecutionMode.Sequential, (message, source) => message.IsFault || message.Value.IsCompleted || TaskFilter.ShouldProcess(message.Value)),
                () => CompletedTasks.Done,
                OnChannelFlowFault,
                refCounter);
            pendingSends = new Queue<PendingSend>();
            // Each pool is created with a size argument of 3. Operations and tasks are rented per
            // request and returned through their Clean or own pool reference.
            receiveOperationPool = new ObjectPool<TlsReceiveOperation>(3, receiveOperationFactory);
            sendOperationPool = new ObjectPool<TlsSendOperation>(3, sendOperationFactory);
            receiveTaskPool = new ObjectPool<ReceiveEncryptedTask>(3, () => new ReceiveEncryptedTask());
            sendTaskPool = new ObjectPool<SendClearTextTask>(3, () => new SendClearTextTask());
        }

        protected IDataFlow<Envelope<ITlsTask>> ChannelFlow { get { return channelFlow; } }
        protected IDataFlow<object> AlertDataFlow { get { return alertDataFlow; } }
        protected IDataFlow<Envelope<TlsSendOperation>> SendDataFlow { get { return sendDataFlow; } }
        protected IDataFlow<Envelope<TlsReceiveOperation>> ReceiveDataFlow { get { return receiveDataFlow; } }
        protected Func<Task> MainLoop { get { return mainLoop; } }
        protected IObjectPool<TlsSendOperation> SendOperationPool { get { return sendOperationPool; } }
        protected IObjectPool<TlsReceiveOperation> ReceiveOperationPool { get { return receiveOperationPool; } }

        /// <summary>
        /// Each operation gets the next sequence number and a token linked to both the caller's
        /// token and receiveCancellationSource, so cancelling either one cancels the receive. The
        /// registration is handed to the operation along with the pool it came from.
        /// </summary>
        protected override TlsReceiveOperation CreateReceiveOperation(ReceiveBuffer buffer, Optional<ProtectionState> protection, ExtendedValueTaskCompletionSource<int> completion, CancellationToken cancellationToken)
        {
            long sequence = NextSequenceNumber();
            Channel.LinkedCancellation cancellation = Channel.LinkCancellation(cancellationToken, receiveCancellationSource);
            TlsReceiveOperation operation = receiveOperationPool.Rent();
            operation.Initialize(buffer, channelId, sequence, protection, completion, cancellation.Source.Token, cancellation.Registration, ReceiveKind.Data, receiveOperationPool);
            return operation;
        }

        protected override TlsSendOperation CreateSendOperation(DataSegment<byte> data, Optional<ProtectionState> protection, ExtendedValueTaskCompletionSource<int> completion, CancellationToken cancellationToken, TimeSpan timeout, bool flush)
        {
            long sequence = NextSequenceNumber();
            Channel.LinkedCancellation cancellation = Channel.LinkCancellation(cancellationToken, sendCancellationSource);
            TlsSendOperation operation = sendOperationPool.Rent();
            // The timeout is passed as whole milliseconds. The cast truncates, so 1.9 ms becomes
            // 1.
            operation.Initialize(data, channelId, sequence, protection, completion, cancellation.Source.Token, cancellation.Registration, (int)timeout.TotalMilliseconds, flush, sendOperationPool);
            return operation;
        }

        /// <summary>
        /// A shared receive reuses lifecycle.SharedCompletion instead of a fresh completion source.
        /// The receive task then closes it in RunAsync.
        /// </summary>
        protected override Task<int> ReceiveAsync(ReceiveBuffer buffer, Optional<ProtectionState> protectionBefore, Optional<ProtectionState> protectionAfter, bool shared)
        {
            bool failed = false;
            try
            {
                ExtendedValueTaskCompletionSource<int> completion = shared ? lifecycle.SharedCompletion : new ExtendedValueTaskCompletionSource<int>();
                TaskObserver.Observe(completion.Task);
                ReceiveEncryptedTask task = receiveTaskPool.Rent();
                task.Initialize(this, buffer, protectionBefore, protectionAfter, completion, shared, receiveTaskPool);
                return EnqueueTask(task, completion, TaskMode.Normal);
            }
            catch (Exception)
            {
                failed = true;
                throw;
            }
            finally
            {
                // If renting, initializing or enqueueing throws, no task will ever call
                // CompleteShared, so the shared slot is released here instead.
                if (failed & shared)
                {
                    lifecycle.ReleaseShared();
                }
            }
        }

        public override Optional<IDataFlow<Envelope<ITlsTask>>> OptionalChannelFlow
        {
            get
            {
                return channelFlow;
            }
        }

        /// <summary>
        /// Kills the send, receive and alert flows, then marks the lifecycle as killed. It throws
        /// when the lifecycle has not been started.
        /// </summary>
        public override void KillChannelFromOutside()
        {
            bool started = lifecycle.IsStarted();
            if (!started)
            {
                throw new InvalidOperationException("Channel was killed before it was run");
            }
            sendDataFlow.Kill();
            receiveDataFlow.Kill();
            alertDataFlow.Kill();
            lifecycle.MarkKilled();
        }

        public override string ToString()
        {
            return StringFormatter.Format("TlsChannel( {0}, {1}, {2}, {3}, {4} )", ChannelName, DataFlowText.Describe(sendDataFlow), DataFlowText.Describe(receiveDataFlow), channelId, stateDescription);
        }

        /// <summary>
        /// The check runs inside the loop through RunInLoopAsync, so buffered data is read in loop
        /// context. It reports 0 when nothing is buffered.
        /// </summary>
        public override Task<int> GetAvailableBytesAsync()
        {
            ExtendedValueTaskCompletionSource<int> completion = new ExtendedValueTaskCompletionSource<int>();
            return RunInLoopAsync(() =>
            {
                if (HasBufferedData())
                {
                    int length = GetBufferedDataLength();
                    completion.SetResult(length);
                }
                else
                {
                    completion.SetResult(0);
                }
                return CompletedTasks.Done;
            }, completion, TaskMode.Normal);
        }

        public override string ChannelName
        {
            get
            {
                return "TLS Channel";
            }
        }

        protected override bool IsConnectedState { get { return true; } }

        /// <summary>
        /// Must run in loop context. TryBeginClose lets only the first close, whether completion or
        /// fault, touch the flows, so a later call returns without acting.
        /// </summary>
        protected virtual void CompleteDataFlows()
        {
            AssertLoopState();
            if (!lifecycle.TryBeginClose())
            {
                return;
            }
            CompleteFlow(receiveDataFlow);
            CompleteFlow(sendDataFlow);
            CompleteFlow(alertDataFlow);
        }

        /// <summary>
        /// Same guard as CompleteDataFlows, so the flows are either all completed or all faulted,
        /// never a mix from two calls.
        /// </summary>
        protected virtual void FaultDataFlows(Exception exception)
        {
            AssertLoopState();
            if (!lifecycle.TryBeginClose())
            {
                return;
            }
            FaultFlow(sendDataFlow, exception);
            FaultFlow(receiveDataFlow, exception);
            FaultFlow(alertDataFlow, exception);
        }

        protected override async Task<Task> RunLoopAsync()
        {
            try
            {
                try
                {
                    // If the loop was already started, the existing completion is returned and
                    // nothing is run again.
                    if (!lifecycle.TryStart())
                    {
                        return lifecycle.Completion;
                    }
                    // The lifecycle is no longer alive, for example after MarkKilled, so the flows
                    // are killed before the start hooks run.
                    if (!lifecycle.IsAlive)
                    {
                        logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "killing channel");
                        KillChannelFromOutside();
                    }
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "start");
                    await Guarded.RunAsync(OnStartingAsync).ConfigureAwait(false);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "starting finished");
                    lifecycle.MarkRunning();
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "running");
                    await Guarded.RunAsync(OnStartedAsync).ConfigureAwait(false);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "registering completion handlers");
                    // Match hands a present fault to OnLifecycleFault. When the fault is empty,
                    // OnLifecycleCompleted is used.
                    Optional<Exception> fault = lifecycle.Fault;
                    fault.Match(OnLifecycleFault, OnLifecycleCompleted);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "main loop");
                    await Guarded.RunAsync(mainLoop).ConfigureAwait(false);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "main loop finished");
                    // Detaching comes before draining, so the ref count no longer holds
                    // channelFlow open while its remaining tasks run out.
                    refCounter.Detach();
                    await Guarded.RunAsync(channelFlow.DrainAsync).ConfigureAwait(false);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "waiting for completion");
                    await Guarded.RunAsync(GetChannelFlowCompletion).ConfigureAwait(false);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "disposing send tasks");
                    // The pools are disposed only after channelFlow has completed, so no queued
                    // task can still rent from or return to them.
                    Guarded.Run(DisposeSendTaskPool);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "disposing receive tasks");
                    Guarded.Run(DisposeReceiveTaskPool);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "disposing send operations");
                    Guarded.Run(DisposeSendOperationPool);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "disposing receive operations");
                    Guarded.Run(DisposeReceiveOperationPool);
                    logger.Log(LogLevel.Verbose, "TlsDataFlowChannel", "releasing resources");
                    foreach (IReleasable item in pendingResources)
                    {
                        Guarded.Run(item.Release);
                    }
                }
                catch (Exception ex)
                {
                    logger.LogFormat(LogLevel.Verbose, "TlsDataFlowChannel", "catch {0}", ex);
                    try
                    {
                        FaultDataFlows(ex);
                    }
                    catch (Exception ex2)
                    {
                        logger.LogFormat(LogLevel.Verbose, "TlsDataFlowChannel", "catch 2 {0}", ex2);
                    }
                }
            }
            finally
            {
                // Completing here means callers awaiting lifecycle.Completion always finish, even
                // after an exception or an early return.
                if (!lifecycle.Completion.IsCompleted)
                {
                    lifecycle.Complete();
                }
            }
            return lifecycle.Completion;
        }

        /// <summary>
        /// CanAccept is checked before Post, so a closed or faulted flow leads to
        /// FailRejectedTaskAsync instead. With TaskMode.NoWait the caller gets an already completed
        /// 0 and never sees the task's outcome.
        /// </summary>
        protected override Task<int> EnqueueTask(ITlsTask task, ExtendedValueTaskCompletionSource<int> completion, TaskMode mode)
        {
            Envelope<ITlsTask> message = Envelope.Create<ITlsTask>(task);
            bool accepted = channelFlow.CanAccept(message, MessageSources.Internal);
            if (!accepted)
            {
                return FailRejectedTaskAsync();
            }
            channelFlow.Post(message, MessageSources.Internal);
            if (mode != TaskMode.NoWait)
            {
                return completion.Task;
            }
            return CompletedTasks.Zero;
        }

        /// <summary>
        /// The returned -1 is ignored by the tasks here. Their result travels only through the
        /// completion source passed to BeginReceive.
        /// </summary>
        protected override async Task<int> PushReceiveOperationAsync(Envelope<TlsReceiveOperation> message, MessageSource source)
        {
            if (!receiveDataFlow.CanAccept(message, source))
            {
                throw Tls13Exception.CreateGeneralTls13Exception(new InvalidOperationException("Receive data flow did not accept the operation."));
            }
            await receiveDataFlow.SendAsync(message, source).ConfigureAwait(false);
            return -1;
        }

        protected override void AssertLoopState()
        {
            lifecycle.Assert(Channel.LoopContext);
        }

        /// <summary>
        /// Mirrors PushReceiveOperationAsync for the send flow, including the ignored -1 result.
        /// </summary>
        protected override async Task<int> PushSendOperationAsync(Envelope<TlsSendOperation> message, MessageSource source)
        {
            if (!sendDataFlow.CanAccept(message, source))
            {
                throw Tls13Exception.CreateGeneralTls13Exception(new InvalidOperationException("Send data flow did not accept the operation."));
            }
            await sendDataFlow.SendAsync(message, source).ConfigureAwait(false);
            return -1;
        }

        /// <summary>
        /// Queued sends are cancelled before the queue is cleared. TrySetCanceled leaves any
        /// completion that was already settled untouched.
        /// </summary>
        protected override void CancelPendingTasks()
        {
            pendingSends.ForEach(item => Guarded.Run<bool>(() => item.Completion.TrySetCanceled()));
            pendingSends.Clear();
            base.CancelPendingTasks();
        }

        /// <summary>
        /// Drains pendingSends in order. Entries whose completion has already finished, for example
        /// ones already cancelled, are dropped without sending. Example: with queue [A done, B, C],
        /// A is dropped and B is begun; if BeginSend sets sendingSuspended again, B is pushed, the
        /// method returns, and C stays queued for the next resume.
        /// </summary>
        protected override async Task ResumePendingSends()
        {
            Channel.SendStart start = default(Channel.SendStart);
            try
            {
                sendingSuspended = false;
                while (pendingSends.Count != 0)
                {
                    PendingSend pending = pendingSends.Peek();
                    if (pending.Completion.Task.IsCompleted)
                    {
                        pendingSends.Dequeue();
                    }
                    else
                    {
                        start = BeginSend(pending.Data, currentProtection, pending.Completion, pending.CancellationToken, pending.Timeout);
                        pendingSends.Dequeue();
                        if (sendingSuspended)
                        {
                            await PushSendOperationAsync(Envelope.Create<TlsSendOperation>(start.Operation), start.Source).ConfigureAwait(false);
                            return;
                        }
                        if (start.Operation != null)
                        {
                            await PushSendOperationAsync(Envelope.Create<TlsSendOperation>(start.Operation), start.Source).ConfigureAwait(false);
                        }
                        // Clearing start after a successful push keeps the catch block from
                        // failing an operation that was already handed to the send flow.
                        start = default(Channel.SendStart);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only an operation that was begun but not yet pushed is failed here, so its
                // caller is not left waiting.
                if (start.Operation != null)
                {
                    start.Operation.Fail(ex);
                }
                throw;
            }
        }

        /// <summary>
        /// Each call gets a fresh completion source. The rented task carries it, and EnqueueTask
        /// decides whether the caller waits on it.
        /// </summary>
        protected override Task<int> SendAsync(DataSegment<byte> data, TaskMode mode, CancellationToken cancellationToken, TimeSpan timeout)
        {
            ExtendedValueTaskCompletionSource<int> completion = new ExtendedValueTaskCompletionSource<int>();
            SendClearTextTask task = sendTaskPool.Rent();
            task.Initialize(this, data, cancellationToken, timeout, completion, sendTaskPool);
            return EnqueueTask(task, completion, mode);
        }

        /// <summary>
        /// The exception is sent back into channelFlow as a Failure message. The filter lets fault
        /// messages through, so it reaches processTask.
        /// </summary>
        private Task OnChannelFlowFault(Exception exception)
        {
            return channelFlow.SendAsync(Failure.Create(exception), MessageSources.Internal);
        }

        private static Task IgnoreMessage(object message, MessageSource source)
        {
            return CompletedTasks.Done;
        }

        private static void FaultFlow(IDataFlowEnd flow, Exception exception)
        {
            Guarded.Run(() => flow.Fault(exception));
        }

        private static void CompleteFlow(IDataFlowEnd flow)
        {
            Guarded.Run(flow.Complete);
        }

        /// <summary>
        /// Uses the flow's own fault as the cause when the flow is faulted, which for a Task is an
        /// AggregateException. Otherwise a plain InvalidOperationException is used. The wrapped
        /// exception is reported through reportFailure and then thrown, so the returned task
        /// faults.
        /// </summary>
        private async Task<int> FailRejectedTaskAsync()
        {
            Exception cause;
            if (!channelFlow.Completion.IsFaulted)
            {
                cause = new InvalidOperationException();
            }
            else
            {
                cause = channelFlow.Completion.Exception;
            }
            Tls13Exception exception = Tls13Exception.CreateGeneralTls13Exception(cause);
            await reportFailure(exception, MessageSources.Internal).ConfigureAwait(false);
            throw exception;
        }

        /// <summary>
        /// A GracefulCloseException is treated as a normal close and completes the flows instead of
        /// faulting them.
        /// </summary>
        private void OnLifecycleFault(Exception exception)
        {
            if (exception is GracefulCloseException)
            {
                Guarded.Run(CompleteDataFlows);
                return;
            }
            Guarded.Run(() => FaultDataFlows(exception));
        }

        private void OnLifecycleCompleted()
        {
            Guarded.Run(CompleteDataFlows);
        }

        private Task GetChannelFlowCompletion()
        {
            return channelFlow.Completion;
        }

        private void DisposeSendTaskPool()
        {
            sendTaskPool.Dispose();
        }

        private void DisposeReceiveTaskPool()
        {
            receiveTaskPool.Dispose();
        }

        private void DisposeSendOperationPool()
        {
            SendOperationPool.Dispose();
        }

        private void DisposeReceiveOperationPool()
        {
            ReceiveOperationPool.Dispose();
        }
    }
}
