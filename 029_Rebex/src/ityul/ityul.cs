/*
 * Provides a base for asynchronous services that walk a lifecycle from New through Starting and
 * Started to Stopping and Stopped, with Failed recorded whenever starting or stopping throws.
 * Every state change is a compare-and-set done under an async lock, so each transition succeeds
 * only from the one state it expects. The generic variant tags the log context with its type
 * argument. The FTPS wrapper forwards every member to an inner socket client and builds a new one
 * with copied settings when started after a stop. The message writer subclass exposes a switch and
 * a queue of message types through pass-through members.
 */
namespace ityul
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Diagnostics;
    using System.Net;
    using Rebex;

    /// <summary>
    /// Passes a writer built from typeof(T) to the internal constructor, so log entries carry the
    /// concrete service type instead of the base class.
    /// </summary>
    internal abstract class AsyncServiceBase<T> : AsyncServiceBase
    {
        internal AsyncServiceBase() : base(new LogContextWriter(typeof(T), null, null))
        {
        }
    }

    /// <summary>
    /// The switch and queue are protected and readonly, so derived writers act on the same
    /// instances these members read.
    /// </summary>
    internal class SshMessageWriterOpCounter : SshMessageWriter
    {
        public bool SendDisconnectIsOn { get { return counter.IsOn; } }

        /// <summary>
        /// Returns the queue's own task rather than one created here, so when it completes is
        /// decided entirely by the queue.
        /// </summary>
        public Task MessageQueued { get { return queue.WasEmptyTask; } }

        public bool EnqueueMainMessage()
        {
            // Returns the queue's result for adding a Main entry.
            return queue.EnqueueNotEmpty(SshMessageType.Main);
        }

        public bool EnqueueEmpty() { return counter.IsOff(); }

        public override string ToString()
        {
            // Appends the switch state to the base text; both values come from counter.IsOn.
            return Tools.Sprintf(
                "{0} SendSshDisdrateRionOffSwitch On: {1}, SshDisconnectAlreadySent: {2}",
                base.ToString(),
                counter.IsOn,
                SendDisconnectIsOn);
        }

        protected readonly OnOffSwitch counter = new OnOffSwitch();
        protected readonly CountableAwaitableQueue<SshMessageType> queue = new CountableAwaitableQueue<SshMessageType>();
    }

    /// <summary>
    /// Wraps a socket client and creates a fresh one with the same settings when started again after it was stopped.
    /// </summary>
    internal class FtpsDualSocketClient : IAsyncRunnable
    {
        /// <summary>
        /// Replaced by StartAsync after a stop, and every member forwards to whichever instance is
        /// current, so a ReadyTask or CompletionTask taken before a restart belongs to the old
        /// client.
        /// </summary>
        private FtpSocketClient client;

        /// <summary>
        /// Initializes a new instance of the <see cref="FtpsDualSocketClient" /> class using the specified <paramref name="hostEndPoint" />, <paramref name="serverHostname" />, and <paramref name="mode" />.
        /// </summary>
        /// <param name="hostEndPoint">An end-point of server socket to connect to.</param>
        /// <param name="serverHostname">The hostname for server.</param>
        /// <param name="mode">Mode of the client.</param>
        public FtpsDualSocketClient(EndPoint hostEndPoint, string serverHostname, FtpsMode mode)
        {
            client = new FtpSocketClient(hostEndPoint, serverHostname, mode);
        }

        public LifecycleState LifecycleState
        {
            get { return client.LifecycleState; }
        }

        public string ServiceName
        {
            get { return client.ServiceName; }
        }

        public Task StartAsync()
        {
            return StartAsync(CancellationToken.None);
        }

        public async Task StartAsync(CancellationToken cancellationToken)
        {
            // Only a Stopped client is replaced; in any other state the current client's
            // StartAsync is called as is.
            if (client.LifecycleState == LifecycleState.Stopped)
            {
                // The wrapper's getters still read the old client here, so its settings are copied
                // before the swap below.
                var newClient = new FtpSocketClient(HostEndPoint, client.ServerHostname, Mode);
                newClient.LogWriter = LogWriter;
                newClient.Timeout = Timeout;
                newClient.NoDelay = NoDelay;
                newClient.ReceiveBufferSize = ReceiveBufferSize;
                newClient.SendBufferSize = SendBufferSize;

                // The old client is disposed before the field changes; if disposal throws, the
                // field keeps pointing at the old instance.
                await client.DisposeAsync().ConfigureAwait(false);
                client = newClient;
            }

            await client.StartAsync(cancellationToken).ConfigureAwait(false);
            // Completing StartAsync is not enough: the method also waits for ReadyTask, so it
            // returns only once the client reports ready.
            await client.ReadyTask.ConfigureAwait(false);
        }

        public Task StopAsync()
        {
            // The stopped instance stays in place, and the next StartAsync sees Stopped and builds
            // a fresh client.
            return client.StopAsync();
        }

        public ILogWriter LogWriter
        {
            get { return client.LogWriter; }
            set { client.LogWriter = value; }
        }

        public Task CompletionTask
        {
            get { return client.CompletionTask; }
        }

        public EndPoint HostEndPoint
        {
            get { return client.HostEndPoint; }
        }

        public bool IsConnected
        {
            get { return client.IsConnected; }
        }

        public int Timeout
        {
            get { return client.Timeout; }
            set { client.Timeout = value; }
        }

        public bool? NoDelay
        {
            get { return client.NoDelay; }
            set { client.NoDelay = value; }
        }

        public int? ReceiveBufferSize
        {
            get { return client.ReceiveBufferSize; }
            set { client.ReceiveBufferSize = value; }
        }

        public FtpsMode Mode
        {
            get { return client.Mode; }
        }

        public int? SendBufferSize
        {
            get { return client.SendBufferSize; }
            set { client.SendBufferSize = value; }
        }

        public Task ReadyTask
        {
            get { return client.ReadyTask; }
        }

        public Task CloseAsync()
        {
            // Disposes the current client without replacing it.
            return client.DisposeAsync();
        }
    }

    /// <summary>
    /// <para>Base class for asynchronous services.</para>
    /// </summary>
    internal abstract class AsyncServiceBase : IAsyncRunnable, IAsyncDisposableService
    {
        /// <summary>
        /// Message of the InvalidOperationException thrown by ChangeState when the current state is
        /// not the expected one.
        /// </summary>
        const string ServiceLifecycleIncorrect = "Invalid AsyncServiceBase lifecycle.";
        /// <summary>
        /// Written under asyncMonitor in ChangeState, SetFailedAsync and DisposeCoreAsync; the
        /// public getter reads it without the lock.
        /// </summary>
        LifecycleState lifecycleState;
        readonly AsyncMonitor asyncMonitor;
        /// <summary>
        /// Holds only the first failure; later ones are dropped by SetFailedAsync.
        /// </summary>
        Exception failReason;
        /// <summary>
        /// Set in StartAsync and awaited in StopAsync.
        /// </summary>
        Task processingLoopTask;
        /// <summary>
        /// Created only when the caller's token can be cancelled, and disposed in DisposeCoreAsync.
        /// </summary>
        CancellationTokenSource linkedCancellationSource;
        LogContextWriter writer;
        bool isDisposed;

        /// <summary>
        /// Gets the textual identification of the service used for logging.
        /// </summary>
        /// <value>The service name.</value>
        public abstract string ServiceName { get; }

        /// <summary>
        /// Runs the processing of the service.
        /// </summary>
        /// <param name="cancellationToken">Token signalled when the service is stopped or disposed.</param>
        protected abstract Task OnStartAsync(CancellationToken cancellationToken);

        protected AsyncServiceBase() : this(new LogContextWriter(typeof(AsyncServiceBase), null, null))
        {
            ServiceCancellationSource = new CancellationTokenSource();
            lifecycleState = LifecycleState.New;
            asyncMonitor = new AsyncMonitor();
            writer = new LogContextWriter(typeof(AsyncServiceBase), null, null);
            isDisposed = false;
        }

        /// <summary>
        /// A null writer falls back to one for AsyncServiceBase; isDisposed keeps its default of
        /// false.
        /// </summary>
        internal AsyncServiceBase(LogContextWriter upperWriter)
        {
            var contextWriter = upperWriter != null ? upperWriter : new LogContextWriter(typeof(AsyncServiceBase), null, null);
            ServiceCancellationSource = new CancellationTokenSource();
            lifecycleState = LifecycleState.New;
            asyncMonitor = new AsyncMonitor();
            writer = contextWriter;
        }


        /// <summary>
        ///   Gets the state of the current service.
        /// </summary>
        /// <value>The state of the service.</value>
        public LifecycleState LifecycleState
        {
            get { return lifecycleState; }
        }

        /// <summary>
        ///   Gets the cancellation source signalled when the service is stopped or disposed.
        /// </summary>
        protected CancellationTokenSource ServiceCancellationSource { get; private set; }

        /// <summary>
        /// Starts processing. This method returns when the <see cref="LifecycleState"/> property is <b>LifecycleState.Started</b>.
        /// </summary>
        /// <param name="cancellationToken">Token that cancels the processing in addition to stopping the service.</param>
        /// <returns>Returns a <see cref="Task"/> object that represents the asynchronous starting process.</returns>
        /// <exception cref="System.InvalidOperationException">Thrown if service can not be started because it is in an incompatible state.</exception>
        public virtual async Task StartAsync(CancellationToken cancellationToken)
        {
            Exception exception = null;

            try
            {
                if (Writer.IsEnabled(LogLevel.Info))
                    Writer.Write(LogLevel.Info, Tools.Sprintf("Entering '{0}' StartAsync method.", ServiceName));

                // Starting is allowed only from New. A second call, or a call after a stop, throws
                // here, and the catch below turns the state into Failed before rethrowing.
                await ChangeState(LifecycleState.New, LifecycleState.Starting).ConfigureAwait(false);

                var cancellationSource = ServiceCancellationSource;
                // CancellationToken.None cannot be cancelled, so then only the service's own token
                // reaches OnStartAsync; otherwise the linked source fires when either side
                // cancels.
                if (cancellationToken.CanBeCanceled)
                {
                    linkedCancellationSource = cancellationSource = CancellationTokenSource.CreateLinkedTokenSource(new[] { ServiceCancellationSource.Token, cancellationToken });
                }

                // The processing task is stored, and the state moves to Started without waiting
                // for OnStartAsync to finish.
                processingLoopTask = TaskEx.Run(() => OnStartAsync(cancellationSource.Token));
                await ChangeState(LifecycleState.Starting, LifecycleState.Started).ConfigureAwait(false);

                // If processing has already ended, awaiting it here makes a fault or cancellation
                // throw into the catch, so the service becomes Failed; a run that already
                // succeeded leaves the state Started.
                if (processingLoopTask.IsCompleted || processingLoopTask.IsCanceled)
                    await processingLoopTask.ConfigureAwait(false);
                
                if (Writer.IsEnabled(LogLevel.Info))
                    Writer.Write(LogLevel.Info, Tools.Sprintf("Exiting '{0}' StartAsync method. Success.", ServiceName));
            }
            catch (Exception ex)
            {
                Writer.Write(LogLevel.Error, Tools.Sprintf("Exiting '{0}' StartAsync method. Exception: {1}", ServiceName, ex));

                exception = ex;
            }

            // The failure is recorded as Failed first and only then rethrown to the caller.
            if (exception != null)
            {
                await SetFailedAsync(exception).ConfigureAwait(false);
                ExceptionTools.PreserveStackThrow(exception);
            }
        }

        /// <summary>
        /// <para>Stops asynchronous processing.</para>
        /// <para>This method returns when the <see cref="LifecycleState"/> property is <b>LifecycleState.Stopped</b>.</para>
        /// </summary>
        /// <returns>Returns a <see cref="Task"/> object that represents the asynchronous stopping process.</returns>
        public virtual async Task StopAsync()
        {
            Exception exception = null;

            try
            {
                if (Writer.IsEnabled(LogLevel.Info))
                    Writer.Write(LogLevel.Info, Tools.Sprintf("Entering '{0}' StopAsync method.", ServiceName));

                // Stopping is allowed only from Started; any other state throws and ends in
                // Failed.
                await ChangeState(LifecycleState.Started, LifecycleState.Stopping).ConfigureAwait(false);
                // Cancels the token OnStartAsync received, either directly or through the linked
                // source.
                ServiceCancellationSource.Cancel();

                try
                {
                    // A processing loop that ends with an exception, including the cancellation
                    // just requested, is only logged, so stopping still reaches Stopped.
                    await processingLoopTask.ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Writer.Write(LogLevel.Info, Tools.Sprintf("Awaiting of processing task failed. Exception: {0}", ex));
                }

                await ChangeState(LifecycleState.Stopping, LifecycleState.Stopped).ConfigureAwait(false);
                
                if (Writer.IsEnabled(LogLevel.Info))
                    Writer.Write(LogLevel.Info, Tools.Sprintf("Exiting '{0}' StopAsync method. Success.", ServiceName));
            }
            catch (Exception ex)
            {
                Writer.Write(LogLevel.Error, Tools.Sprintf("Exiting '{0}' StopAsync method. Exception: {1}", ServiceName, ex));
                exception = ex;
            }

            if (exception != null)
            {
                await SetFailedAsync(exception).ConfigureAwait(false);
                ExceptionTools.PreserveStackThrow(exception);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Rebex.ILogWriter"/> instance used to log historical data.
        /// </summary>
        /// <value>The <see cref="Rebex.ILogWriter"/> instance.</value>
        public virtual ILogWriter LogWriter { get { return Writer.LogWriter; } set { Writer.LogWriter = value; } }

        /// <summary>
        /// Shared by the logging calls here and by LogWriter, which reads and sets the log writer
        /// through it.
        /// </summary>
        internal virtual LogContextWriter Writer { get { return writer; } set { writer = value; } }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public async Task DisposeAsync()
        {
            // GC.SuppressFinalize runs only after the core disposal completes without throwing.
            await DisposeCoreAsync().ConfigureAwait(false);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cancels the processing, stops a started service and releases its resources.
        /// </summary>
        protected virtual async Task DisposeCoreAsync()
        {
            LifecycleState state;
            using (await asyncMonitor.LockAsync().ConfigureAwait(false))
            {
                // The state is captured under the lock and isDisposed is set once, so only the
                // first call disposes and later calls return here.
                state = lifecycleState;
                if (isDisposed)
                    return;

                isDisposed = true;
            }

            // Cancellation comes first, so processing is signalled even when the service is not
            // Started and StopAsync is skipped.
            ServiceCancellationSource.Cancel();

            // Only a Started service is stopped; a StopAsync failure is written to Trace and
            // swallowed so the sources and the monitor are still disposed.
            if (state == LifecycleState.Started)
            {
                try
                {
                    await StopAsync().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }

            // The sources are disposed only after the stop has finished awaiting the processing
            // task.
            ServiceCancellationSource.Dispose();

            if (linkedCancellationSource != null)
                linkedCancellationSource.Dispose();

            asyncMonitor.Dispose();
        }

        /// <summary>
        /// With Conditional("DEBUG"), calls to this method are removed when DEBUG is not defined,
        /// so the check happens only in such builds.
        /// </summary>
        [Conditional("DEBUG")]
        protected void CheckNotDisposed()
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException(ServiceName);
            }
        }

        /// <summary>
        /// Sets Failed whatever the current state is, while failReason keeps the first exception.
        /// </summary>
        async Task SetFailedAsync(Exception exception)
        {
            using (await asyncMonitor.LockAsync().ConfigureAwait(false))
            {
                lifecycleState = LifecycleState.Failed;
                if (failReason == null)
                    failReason = exception;
            }
        }

        /// <summary>
        /// If two StartAsync calls both expect New, the lock lets only the first change the state,
        /// and the second throws.
        /// </summary>
        async Task ChangeState(LifecycleState expectedState, LifecycleState targetState)
        {
            using (await asyncMonitor.LockAsync().ConfigureAwait(false))
            {
                if (lifecycleState != expectedState)
                    throw new InvalidOperationException(ServiceLifecycleIncorrect);

                lifecycleState = targetState;
            }
        }
    }
}
