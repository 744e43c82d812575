/*
 * Base class for SSH channel subsystems. It runs a fixed life cycle of initialize, start, stop and
 * dispose around abstract Do* hooks that derived classes implement, and it feeds incoming channel
 * data into a read stream. Two task completion sources report progress: Started ends when
 * DoStartAsync succeeds, fails or is cancelled by a stop, and Stopped ends once the stop procedure
 * has run. A cancellation source acts as a one-time stop latch, so StopAsync, disposal and stop
 * requests from the channel streams share a single DoStopAsync run. Once the latch is taken,
 * ProcessAsync drops incoming data, while end of file only closes the receive stream.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Ssh.Extensions;
using Rebex.Net.Ssh.Models.Channel.RemoteSession;
using Rebex.Net.Ssh.Utilities;

namespace Rebex.Net.Ssh.Models.Channel
{
    /// <summary>
    /// One object plays the channel task, data receiver and stop handler roles, so the channel, its
    /// streams and its owner all act on the same started, stopped and latch state.
    /// </summary>
    internal abstract class SshChannelSubsystem : ISshChannelTask, ISshChannelDataReceiver, IStopRequestHandler
    {
        /// <summary>
        /// StartAsync throws this when Started is already completed, which includes a stop that
        /// cancelled Started before any start.
        /// </summary>
        private const string LifeCycleErrorMessage = "Invalid SshChannelSubsystem lifecycle. Start method must be called exactly once.";

        private const int DisposedFalse = 0;
        private const int DisposedTrue = 1;

        private readonly Logger logger;
        private readonly int instanceId;
        private readonly SshChannelReadStream receiveBuffer;
        /// <summary>
        /// The same object as receiveBuffer, held through the receive-buffer interface.
        /// ProcessAsync pushes data through it and both stop paths end the stream through it, while
        /// receiveBuffer supplies the window size and is disposed last.
        /// </summary>
        private readonly IChannelReceiveBuffer dataReceiver;
        /// <summary>
        /// Completed by StartAsync, faulted with the DoStartAsync exception, or cancelled by the
        /// stop procedure; every path uses TrySet, so the first outcome wins.
        /// </summary>
        private readonly TaskCompletionSource<OperationResult> started;
        /// <summary>
        /// Set to Success in the finally of the first RequestStopAsync run, even when DoStopAsync
        /// throws, so waiters never see a fault here.
        /// </summary>
        private readonly TaskCompletionSource<OperationResult> stopped;
        /// <summary>
        /// Counter raised by DisposeAsync; any value above zero counts as disposed.
        /// </summary>
        private int disposed;
        /// <summary>
        /// The stop latch: the first successful TryCancel claims the stop procedure, and
        /// ProcessAsync checks it to drop data after a stop.
        /// </summary>
        private readonly CancellationSource sessionAbortSource;
        /// <summary>
        /// Set by StopAsync and on end of file; unlike the latch, it neither blocks ProcessAsync
        /// nor triggers DoStopAsync.
        /// </summary>
        private bool stopRequested;

        /// <summary>
        /// Handles a terminal request.
        /// </summary>
        protected abstract void DoResizeTerminal(string terminal, int columns, int rows);

        /// <summary>
        /// Initializes the subsystem on the specified channel.
        /// </summary>
        protected abstract Task DoInitializeAsync(SshSessionChannel channel, string arguments);

        /// <summary>
        /// Starts the subsystem.
        /// </summary>
        protected abstract Task DoStartAsync();

        /// <summary>
        /// Stops the subsystem.
        /// </summary>
        protected abstract Task DoStopAsync(StopSource source);

        /// <summary>
        /// Closes the subsystem.
        /// </summary>
        protected abstract Task DoCloseAsync();

        /// <summary>
        /// Gets a value indicating whether stop was requested or not.
        /// </summary>
        public bool StopRequested
        {
            get
            {
                return this.stopRequested;
            }

            private set
            {
                this.stopRequested = value;
            }
        }

        /// <summary>
        /// SshChannelSubsystem constructor.
        /// </summary>
        /// <param name="dataReceiver">Associated data receiver used by the SshChannelSubsystem.</param>
        /// <param name="logger">Logger.</param>
        protected SshChannelSubsystem(SshChannelReadStream dataReceiver, Logger logger)
        {
            if (dataReceiver == null)
            {
                throw new ArgumentNullException("receiver");
            }

            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            this.receiveBuffer = dataReceiver;
            this.dataReceiver = dataReceiver;
            this.logger = logger;

            this.sessionAbortSource = new CancellationSource();
            this.started = new TaskCompletionSource<OperationResult>();
            this.stopped = new TaskCompletionSource<OperationResult>();

            // Id drawn from a counter keyed on this class and exposed through DisposeId.
            this.instanceId = IdCounter<SshChannelSubsystem>.Next();
        }

        /// <summary>
        /// Logs message.
        /// </summary>
        /// <param name="level">Message importance.</param>
        /// <param name="message">Message to log.</param>
        protected void LogMessage(LogLevel level, string message)
        {
            this.logger.Log(level, "SSH", message);
        }

        /// <summary>
        /// Logs message and data.
        /// </summary>
        /// <param name="level">Message importance.</param>
        /// <param name="message">Message to log.</param>
        /// <param name="data">Data to log.</param>
        [Conditional("SSH_CHECKED_BUILD")]
        protected void LogMessageData<TA1>(LogLevel level, string message, TA1 data)
        {
            // Calls are compiled away unless SSH_CHECKED_BUILD is defined; when they are compiled
            // in, messages below the logger's level are skipped before the string is concatenated.
            if (this.logger == null)
            {
                return;
            }

            if (level < this.logger.Level)
            {
                return;
            }

            this.LogMessage(level, string.Concat(message, data));
        }

        /// <summary>
        /// Logs message only.
        /// </summary>
        /// <param name="level">Message importance.</param>
        /// <param name="message">Message to log.</param>
        [Conditional("SSH_CHECKED_BUILD")]
        protected void LogCheckedMessage(LogLevel level, string message)
        {
            // Same level filter as LogMessageData, and also compiled in only with
            // SSH_CHECKED_BUILD.
            if (this.logger == null)
            {
                return;
            }

            if (level < this.logger.Level)
            {
                return;
            }

            this.LogMessage(level, message);
        }

        /// <summary>
        /// Requests the subsystem to stop. Only the first request runs the stop procedure,
        /// later requests wait until it has finished.
        /// </summary>
        /// <param name="source">Request source.</param>
        /// <returns>Asynchronous operation.</returns>
        protected virtual async Task RequestStopAsync(StopSource source)
        {
            // A false TryCancel means another caller already claimed the stop. Such callers wait
            // for Stopped, so they return only after the first run finishes; a ReceiveError
            // request returns at once instead.
            if (!this.sessionAbortSource.TryCancel())
            {
                if (source != StopSource.ReceiveError)
                {
                    await this.stopped.Task.ConfigureAwait(false);
                }

                return;
            }

            try
            {
                // Errors from the hook are logged and swallowed, so callers such as DoDisposeAsync
                // carry on.
                await this.DoStopAsync(source).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                this.logger.LogWithException(LogLevel.Error, "SSH", "SshChannelSubsystem.DoStopAsync finished with error: {0}", ex);
            }
            finally
            {
                // Cancelling Started releases anyone awaiting a start that will not happen; if the
                // start already finished, this does nothing. Stopped is then signalled, which
                // releases later stop requesters.
                this.started.TrySetCanceled();
                this.stopped.TrySetResult(OperationResult.Success);
            }
        }

        /// <summary>
        /// Gets the subsystem name.
        /// </summary>
        public virtual string SubsystemName => "SshChannelSubsystem";

        /// <summary>
        /// Gets the instance identifier.
        /// </summary>
        public virtual int DisposeId => this.instanceId;

        /// <summary>
        /// Gets the type of the owning object.
        /// </summary>
        public virtual Type DisposeType => typeof(SshChannel);

        /// <summary>
        /// Gets asynchronous operation completed when start method finished.
        /// </summary>
        public Task Started
        {
            get
            {
                return this.started.Task;
            }
        }

        /// <summary>
        /// Gets asynchronous operation completed when the subsystem stopped.
        /// </summary>
        public Task Stopped
        {
            get
            {
                return this.stopped.Task;
            }
        }

        /// <summary>
        /// Reports the receive stream's input window size to the channel.
        /// </summary>
        int ISshChannelTask.WindowSize
        {
            get
            {
                return this.receiveBuffer.InputWindowSize;
            }
        }

        public Logger Logger => this.logger;

        /// <summary>
        /// Exposes the stop latch, which is cancelled once a stop has been claimed.
        /// </summary>
        public CancellationSource StopRequest => this.sessionAbortSource;

        /// <summary>
        /// Initializes SshChannelSubsystem.
        /// </summary>
        /// <param name="channel">Channel where subsystem will by started.</param>
        /// <param name="arguments">Additional arguments.</param>
        /// <returns>Asynchronous operation.</returns>
        public async Task InitializeAsync(SshSessionChannel channel, string arguments)
        {
            if (channel == null)
            {
                throw new ArgumentNullException("channel");
            }

            this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.InitializeAsync called.");
            // Only the channel is checked; arguments may be null and reach the hook unchanged.
            await this.DoInitializeAsync(channel, arguments).ConfigureAwait(false);
        }

        /// <summary>
        /// Starts SshChannelSubsystem asynchronously.
        /// </summary>
        /// <returns>Asynchronous operation.</returns>
        public async Task StartAsync()
        {
            // Rejects a second start once Started has completed, including when a stop cancelled
            // it first.
            if (this.started.Task.IsCompleted)
            {
                throw new InvalidOperationException(SshChannelSubsystem.LifeCycleErrorMessage);
            }

            // The returned task does not fault when the start fails: the DoStartAsync exception is
            // logged and stored in Started, so callers must observe Started to learn the outcome.
            try
            {
                this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.StartAsync called.");
                await this.DoStartAsync().ConfigureAwait(false);
                this.started.TrySetResult(OperationResult.Success);
            }
            catch (Exception ex)
            {
                this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.StartAsync failed with exception." + ex);
                this.started.TrySetException(ex);
            }
            finally
            {
                this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.StartAsync finished.");
            }
        }

        /// <summary>
        /// Stops SshChannelSubsystem asynchronously.
        /// </summary>
        /// <returns>Asynchronous operation.</returns>
        public async Task StopAsync()
        {
            try
            {
                this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.StopAsync called.");
                // Marks the request and ends the receive stream before the shared stop procedure
                // runs; if another stop is already running, RequestStopAsync waits for it to
                // finish.
                this.StopRequested = true;
                this.dataReceiver.ReceiveEndOfStream();
                await this.RequestStopAsync(SshChannelSubsystem.StopSource.Stop).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Failures are logged at Debug level and not rethrown, so StopAsync itself
                // completes normally.
                this.logger.LogWithException(LogLevel.Debug, "SSH", "StopAsync method failed with exception: {0}", ex);
            }
            finally
            {
                this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.StopAsync finished.");
            }
        }

        /// <summary>
        /// Processes received data asynchronously.
        /// </summary>
        /// <param name="data">Data array.</param>
        /// <returns>Asynchronous operation.</returns>
        public Task ProcessAsync(Deferred<byte> data)
        {
            // Empty chunks return a completed task without touching the buffer.
            if (data.IsEmpty)
            {
                this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.ProcessAsync received empty data. Data ignored.");
                return TaskHelper.CompletedTask;
            }

            // After the stop latch is taken, incoming data is dropped rather than buffered.
            if (this.sessionAbortSource.IsCancellationRequested)
            {
                this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem Stop requested. Data in Process method ignored.");
                return TaskHelper.CompletedTask;
            }

            Exception receiveException = null;
            try
            {
                // A false result means the buffer did not take the data; the byte count is logged
                // and the call still completes normally.
                if (!this.dataReceiver.InternalReceiveBuffer(data))
                {
                    this.logger.LogWithData(LogLevel.Info, "SSH", "SshChannelSubsystem.ProcessAsync - discarded {0} bytes.", data.Length);
                }
            }
            catch (Exception ex)
            {
                receiveException = ex;
                this.logger.LogWithData(LogLevel.Error, "SSH", "An error occurred while running SshChannelSubsystem.ProcessAsync method: {0}", ex);
            }

            if (receiveException != null)
            {
                // On a receive failure the stop hook is invoked directly with ReceiveError rather
                // than through RequestStopAsync, so the latch, Started and Stopped are not touched
                // here. The continuation runs whatever the hook's outcome and hands the captured
                // exception to ExceptionDispatcher.Throw, so the returned task carries the receive
                // failure.
                return this.DoStopAsync(SshChannelSubsystem.StopSource.ReceiveError).ContinueWith((t) =>
              {
                  ExceptionDispatcher.Throw(receiveException);
              });
            }
            return TaskHelper.CompletedTask;
        }

        Task ISshChannelTask.EndOfFileAsync()
        {
            this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.EndOfFileAsync called.");

            // End of file before the start completes is only logged; the rest of the handler still
            // runs.
            if (!this.started.Task.IsCompleted)
            {
                this.logger.Log(LogLevel.Error, "SSH", "Ssh Channel EOF received in invalid state. EOF ignored.");
            }

            // Sets the flag but does not take the stop latch, so end of file does not trigger
            // DoStopAsync.
            this.StopRequested = true;

            // Prevent receiving further data
            if (!this.dataReceiver.ReceiveEndOfStream())
            {
                this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.EndOfFileAsync - receive buffer rejected EndOfFile request.");
            }

            this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.EndOfFileAsync finished.");
            return TaskHelper.EmptyTask;
        }

        /// <summary>
        /// Disposes the instance asynchronously.
        /// </summary>
        /// <returns>Asynchronous operation.</returns>
        public async Task DisposeAsync()
        {
            this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.DisposeAsync called.");
            // Incrementing rather than assigning leaves the counter above zero after any number of
            // calls; each call still runs DoDisposeAsync.
            Interlocked.Increment(ref this.disposed);
            await this.DoDisposeAsync().ConfigureAwait(false);
            GC.SuppressFinalize(this);
            this.logger.Log(LogLevel.Info, "SSH", "SshChannelSubsystem.DisposeAsync finished.");
        }

        /// <summary>
        /// Stops the subsystem and disposes the receive buffer.
        /// </summary>
        /// <returns>Asynchronous operation.</returns>
        protected virtual async Task DoDisposeAsync()
        {
            // The stop runs before the buffer is disposed. Dispose is not ReceiveError, so a stop
            // already in progress is awaited first and the buffer is disposed only after it
            // finishes.
            await this.RequestStopAsync(SshChannelSubsystem.StopSource.Dispose).ConfigureAwait(false);
            await this.receiveBuffer.DisposeAsync().ConfigureAwait(false);
        }

        void ISshChannelTask.ResizeTerminal(string terminal, int columns, int rows)
        {
            this.DoResizeTerminal(terminal, columns, rows);
        }

        Task IStopRequestHandler.CloseAsync()
        {
            return this.DoCloseAsync();
        }

        /// <summary>
        /// Stop request handler.
        /// </summary>
        /// <param name="source">Request source.</param>
        /// <returns>Async operation.</returns>
        async Task IStopRequestHandler.StopAsync(object source)
        {
            // Once disposed, stop requests from the streams are ignored, because DoDisposeAsync
            // already runs the stop.
            if (this.disposed > 0)
            {
                return;
            }

            try
            {
                StopSource stopSource = SshChannelSubsystem.StopSource.Unknown;
                // A null source does nothing beyond the final log. Otherwise the exact runtime
                // type picks the source, so subclasses of the streams map to Unknown, which still
                // triggers a stop.
                if (source != null)
                {
                    Type t = source.GetType();
                    if (t == typeof(SshChannelWriteStream))
                    {
                        stopSource = SshChannelSubsystem.StopSource.TransmitBuffer;
                    }
                    else if (t == typeof(SshChannelReadStream))
                    {
                        stopSource = SshChannelSubsystem.StopSource.ReceiveBuffer;
                    }

                    this.logger.Log(LogLevel.Info, "SSH", $"IStopRequestHandler.StopAsync called. Request source: {stopSource}");

                    await this.RequestStopAsync(stopSource).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                this.logger.LogWithException(LogLevel.Debug, "SSH", "IStopRequestHandler.StopAsync failed with exception: {0}", ex);
            }
            finally
            {
                this.logger.Log(LogLevel.Info, "SSH", "IStopRequestHandler.StopAsync finished.");
            }
        }

        /// <summary>
        /// Calls exist only in DEBUG builds; release builds skip the check entirely.
        /// </summary>
        [Conditional("DEBUG")]
        protected void ThrowIfAlreadyDisposed()
        {
            if (this.disposed > 0)
            {
                throw new ObjectDisposedException("SshChannelSubsystem");
            }

        }

        /// <summary>
        /// Passed to DoStopAsync so derived classes can tell why they are being stopped;
        /// ReceiveError also changes how RequestStopAsync treats a repeated request.
        /// </summary>
        protected enum StopSource
        {
            None,
            Dispose,
            Stop,
            ReceiveError,
            ReceiveBuffer,
            TransmitBuffer,
            Unknown
        }
    }
}
