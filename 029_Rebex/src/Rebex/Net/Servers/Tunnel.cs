/*
 * Bridges one TCP connection, held as an IPNetworkChannel, to one SSH channel for port forwarding.
 * Once InitializeAsync supplies the outgoing SSH channel and the service starts, two loops run.
 * One reads from the socket and writes to the SSH channel. The other dequeues packets that
 * ProcessDataAsync queued from the SSH side, writes them to the socket and returns their bytes to
 * a window counter. An empty queued packet, enqueued by ReceiveEofAsync, ends the socket-bound
 * loop; either loop ending, or StopAsync, triggers ShutdownAsync, which runs once, cancels the
 * shared token, waits for the other loop, closes both channels and raises Closed. Required order:
 * constructor, then InitializeAsync while still in Created state, then StartAsync.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using ServiceState = global::Rebex.Net.Internal.ServiceState;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net.Servers
{
    /// <summary>   Class for managing the single port-tunneling session. </summary>
    internal class Tunnel : AsyncServiceBase<Tunnel>, ISshSubsystem, IAsyncDisposable
    {
        #region Fields

        /// <summary> Constant indicating the initialized state. </summary>
        private const int InitializedState = 1;

        /// <summary> Constant indicating the not initialized state. </summary>
        private const int NotInitializedState = 0;

        /// <summary> Initial size of the channel window. </summary>
        private const int MaxDataSize = 1024 * 128;

        /// <summary> The invalid outgoing channel message. </summary>
        private const string InvalidOutgoingChannelMessage = "IOutgoingChannel is not set. Call InitializeAsync first.";

        /// <summary> Name of the queue holding data to be sent to the socket. </summary>
        private const string SendToSocketQueueName = "Tunnel-SendToSocketQueue";

        /// <summary>
        /// Incremented through Interlocked by DisposeCoreAsync; starts at zero.
        /// </summary>
        private int disposedFlag;

        /// <summary>
        /// Checked to be non-empty in the constructor and exposed through
        /// ISshSubsystem.SubsystemName.
        /// </summary>
        private readonly string subsystemName;

        /// <summary>
        /// Instance number written to every log entry; InitializeAsync replaces it with the
        /// TunnelChannel's TunnelX when the outgoing channel is one, while tunnelTag keeps the
        /// constructor's value.
        /// </summary>
        private int tunnelX;

        /// <summary>   The object type. </summary>
        private readonly Type objectType;

        /// <summary>   The log writer. </summary>
        private readonly ILogWriter logWriter;

        /// <summary>   Set when the tunnel shutdown has begun. </summary>
        private readonly OnceFlag shutdownFlag;

        /// <summary>   Set when the base StopAsync method has been called. </summary>
        private readonly OnceFlag baseStopFlag;

        /// <summary>
        /// Socket side of the tunnel: the send loop writes to it, the receive loop reads from it,
        /// and ShutdownAsync closes and disposes it.
        /// </summary>
        private readonly IPNetworkChannel networkChannel;

        /// <summary>
        /// Used only in the log entry written by InitializeAsync.
        /// </summary>
        private readonly EndPoint remoteEndPoint;

        /// <summary>   Ssh outgoing channel. </summary>
        private IOutgoingChannel outgoingChannel;

        /// <summary>
        /// Token source shared by both loops; OnStartAsync may replace it with a source linked to
        /// the caller's token, and ShutdownAsync cancels whichever instance is current at that
        /// point.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// Bytes of SSH data the tunnel can still take: starts at MaxDataSize, ProcessDataAsync
        /// subtracts each packet's length and the send loop adds it back once written to the
        /// socket, e.g. 131072 minus a 4096-byte packet gives 126976 until that packet drains.
        /// Changed only through Interlocked.
        /// </summary>
        private int remainingBufferSize;

        /// <summary>   Queue of data to be sent to the socket. </summary>
        private readonly AsyncQueue<Packet<byte>> sendToSocketQueue;

        /// <summary>
        /// Fixed at construction as "Tunnel " plus the instance number, e.g. "Tunnel 3"; serves as
        /// the service Name and the log tag.
        /// </summary>
        private readonly string tunnelTag;

        /// <summary>
        /// Completed by the finally block of ShutdownAsync or by disposal; OnStartAsync returns its
        /// task, and late ShutdownAsync callers wait on it.
        /// </summary>
        private readonly TaskCompletionSource<VoidResult> completionSource;

        /// <summary>
        /// Both loops await this before touching either channel, so no data moves until
        /// OnStartAsync has assigned both loop tasks; shutdown and disposal cancel it so loops
        /// still waiting end at once.
        /// </summary>
        private readonly TaskCompletionSource<VoidResult> startedSource;

        /// <summary>
        /// Set after the first StopAsync call has finished the base stop; every StopAsync call
        /// awaits it.
        /// </summary>
        private readonly TaskCompletionSource<VoidResult> stoppedSource;

        /// <summary>
        /// Starts as a completed task, so ShutdownAsync can await it even when the loops never
        /// started.
        /// </summary>
        private Task receiveFromSocketLoopTask;

        /// <summary>
        /// Starts as a completed task for the same reason as receiveFromSocketLoopTask.
        /// </summary>
        private Task sendToSocketLoopTask;

        /// <summary>   true if this object is disposed. </summary>
        private bool isDisposed;

        #endregion


        /// <summary>   Event which is fired when the tunnel is closed. </summary>
        public event EventHandler<EventArgs<Exception>> Closed;

        /// <summary>
        ///   Initializes a new instance of the <see cref="Tunnel"/> class.
        /// </summary>
        /// <param name="subsystemName"> The subsystem name.</param>
        /// <param name="channel">   The network channel. </param>
        /// <param name="remoteEndPoint">Remote Endpoint of the Tunnel.</param>
        /// <param name="tunnelX">The Instance number of the tunnel.</param>
        /// <param name="objectType">Object type of the caller.</param>
        /// <param name="logWriter">A log writer.</param>
        public Tunnel(string subsystemName, IPNetworkChannel channel, EndPoint remoteEndPoint, int tunnelX, Type objectType, ILogWriter logWriter)
        {
            // Channel, objectType and subsystemName are required; remoteEndPoint and logWriter may
            // be null, and the Log helpers skip writing when the writer is null.
            if (channel == null)
                throw new ArgumentNullException("channel");
            if (objectType == null)
                throw new ArgumentNullException("objectType");
            if (string.IsNullOrEmpty(subsystemName))
                throw new ArgumentException("Value cannot be null or empty.", "subsystemName");

            this.subsystemName = subsystemName;
            this.tunnelX = tunnelX;
            tunnelTag = "Tunnel " + this.tunnelX;
            this.objectType = objectType;
            shutdownFlag = new OnceFlag();

            this.networkChannel = channel;

            this.remoteEndPoint = remoteEndPoint;
            this.logWriter = logWriter;
            // The queue buffers SSH data until the send loop writes it to the socket, so
            // ProcessDataAsync never waits on the socket.
            sendToSocketQueue = new AsyncQueue<Packet<byte>>(AsyncQueueOptions.Default.Create(null, SendToSocketQueueName, PlatformSettings.UseAsyncContinuations));
            this.cancellationTokenSource = new CancellationTokenSource();
            this.disposedFlag = 0;
            completionSource = new TaskCompletionSource<VoidResult>();
            startedSource = new TaskCompletionSource<VoidResult>();
            stoppedSource = new TaskCompletionSource<VoidResult>();
            baseStopFlag = new OnceFlag();
            // The window starts full at MaxDataSize, 131072 bytes.
            remainingBufferSize = MaxDataSize;

            // Hands the same writer to the base service's LogWriter property as well.
            this.LogWriter = logWriter;
            this.isDisposed = false;
            // Both loop fields share one completed task until OnStartAsync assigns the real loops.
            this.receiveFromSocketLoopTask = this.sendToSocketLoopTask = TaskEx.CompletedTask;
        }


        /// <summary>
        /// Writes without any level check; the helpers below test for a null writer and the
        /// configured level before calling it.
        /// </summary>
        private void WriteLog(LogLevel level, string message)
        {
            logWriter.Write(level, this.objectType, tunnelX, tunnelTag, message);
        }

        private void Log(LogLevel level, string message)
        {
            // Writes only when the entry's level is at or above the writer's Level, so formatting
            // is skipped for filtered entries.
            if (logWriter != null && logWriter.Level <= level)
                WriteLog(level, message);
        }

        private void LogFormat(LogLevel level, string format, object arg1)
        {
            if (logWriter != null && logWriter.Level <= level)
                WriteLog(level, StringHelper.Format(format, arg1));
        }

        private void LogFormat(LogLevel level, string format, object arg1, object arg2)
        {
            if (logWriter != null && logWriter.Level <= level)
                WriteLog(level, StringHelper.Format(format, arg1, arg2));
        }


        private void LogFormat(LogLevel level, string format, object arg1, object arg2, object arg3)
        {
            if (logWriter != null && logWriter.Level <= level)
                WriteLog(level, StringHelper.Format(format, arg1, arg2, arg3));
        }

        private void LogFormat(LogLevel level, string format, params object[] args)
        {
            if (logWriter != null && logWriter.Level <= level)
                WriteLog(level, StringHelper.Format(format, args));
        }

        /// <summary>
        /// Calls to this method are removed unless SSH_CHECKED_BUILD is defined, and their
        /// arguments are then not evaluated.
        /// </summary>
        [System.Diagnostics.Conditional("SSH_CHECKED_BUILD")]
        private void LogFormatChecked<TA1>(LogLevel level, string format, TA1 arg1)
        {
            if (logWriter == null)
                return;

            if (level < logWriter.Level)
                return;

            WriteLog(level, StringHelper.Format(format, arg1));
        }


        /// <summary>
        /// Removed at compile time unless SSH_CHECKED_BUILD is defined, like LogFormatChecked.
        /// </summary>
        [System.Diagnostics.Conditional("SSH_CHECKED_BUILD")]
        private void LogChecked(LogLevel level, string message)
        {
            if (logWriter == null)
                return;

            if (level < logWriter.Level)
                return;

            WriteLog(level, message);
        }



        /// <summary>   Gets the channel window size. </summary>
        /// <value> The channel window size. </value>
        public int ChannelWindowSize
        {
            // Can change at any moment, because ProcessDataAsync and the send loop adjust it from
            // different tasks.
            get { return remainingBufferSize; }
        }

        string ISshSubsystem.SubsystemName
        {
            get { return subsystemName; }
        }

        /// <summary>   Gets the instance number of the tunnel. </summary>
        /// <value> The instance number of the tunnel. </value>
        public int TunnelX
        {
            get { return tunnelX; }
        }

        /// <summary>   Gets the object type. </summary>
        /// <value> The type of the object. </value>
        public Type ObjectType
        {
            get { return objectType; }
        }

        /// <summary>   Gets the task which completes when the tunnel is shut down. </summary>
        /// <value> The completion task. </value>
        public Task CompletionTask
        {
            get
            {
                return completionSource.Task;
            }
        }

        /// <summary>   Gets the task which completes when the tunnel is started. </summary>
        /// <value> The started task. </value>
        public Task StartedTask
        {
            get
            {
                return startedSource.Task;
            }
        }

        /// <summary>   Initialize the Tunnel with a given channel. </summary>
        /// <param name="channel">  The outgouing channel. </param>
        /// <param name="terminalType">Terminal type. </param>
        /// <returns>   A Task. </returns>
        public Task InitializeAsync(IOutgoingChannel channel, string terminalType)
        {
            if (channel == null)
                throw new ArgumentNullException("channel");
            // Only one outgoing channel can be set; a second call throws.
            if (outgoingChannel != null)
                throw new InvalidOperationException("Already initialized.");

            // Must run before StartAsync moves the service out of the Created state; later calls
            // throw.
            ServiceState currentState = State;
            if (currentState != ServiceState.Created)
                throw new InvalidOperationException(StringHelper.Format("InitializeAsync should be be called only in 'Created' state. Current state: '{0}'.", currentState));

            outgoingChannel = channel;

            // For a TunnelChannel its instance number wins over the constructor's value, and later
            // log entries use it.
            var tunnelChannel = channel as TunnelChannel;
            if (tunnelChannel != null)
                tunnelX = tunnelChannel.TunnelX;

            LogFormat(LogLevel.Info, "Started tunnel {0} to remote {1} on SSH channel {2}.", this.tunnelX, remoteEndPoint, channel.LocalChannelId);

            // Completes synchronously; terminalType is not used by the tunnel.
            return TaskEx.CompletedTask;
        }

        /// <summary> Starts the tunnel. </summary>
        /// <returns>   A Task. </returns>
        public Task StartAsync()
        {
            return StartAsync(CancellationToken.None);
        }

        public override Task StartAsync(CancellationToken cancellationToken)
        {
            // Throws when InitializeAsync was not called, so base.StartAsync is never reached in
            // that case.
            if (outgoingChannel == null)
                throw new InvalidOperationException(InvalidOutgoingChannelMessage);

            return base.StartAsync(cancellationToken);
        }

        /// <summary>
        /// Handles EOF messages received from the SSH channel.
        /// </summary>
        public Task ReceiveEofAsync()
        {
            Log(LogLevel.Debug, "EOF received via SSH channel.");

            ServiceState state = State;
            // Outside Running the EOF is logged as an error, but the stop marker below is queued
            // anyway.
            if (state != ServiceState.Running)
            {
                LogFormat(LogLevel.Error, "Ssh Channel EOF received in invalid Tunnel state. {0}. EOF ignored.", state);
            }

            // The empty packet is the stop marker for RunSendToSocketLoopAsync: packets queued
            // before it are still written to the socket, then the loop ends and starts shutdown.
            sendToSocketQueue.Enqueue(Packet<byte>.Empty);

            return TaskEx.CompletedTask;
        }

        /// <summary>
        /// Sends all data from the queue to the socket.
        /// </summary>
        private async Task RunSendToSocketLoopAsync(CancellationToken cancellationToken)
        {
            // Filled only on cancellation, with whatever was still queued, so that data is written
            // to the socket afterwards.
            Packet<byte>[] remainingPackets = null;
            Exception error = null;
            try
            {
                // If shutdown cancels startedSource before start, this await throws
                // OperationCanceledException and the loop goes straight to the cleanup below.
                await startedSource.Task.ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();

                while (true)
                {
                    // Waits until ProcessDataAsync or ReceiveEofAsync queues a packet, or until
                    // the token is canceled.
                    Packet<byte> packet = (await sendToSocketQueue.DequeueAsync(cancellationToken)).Item;
                    if (packet.IsEmpty)
                    {
                        // empty packet tells us to stop.
                        break;
                    }

                    int size = packet.Length;

                    LogFormat(LogLevel.Verbose, "Passing {0} bytes of data received via SSH channel to a socket.", size);
                    await networkChannel.SendAsync(packet, cancellationToken).ConfigureAwait(false);

                    LogFormat(LogLevel.Verbose, "Passed {0} bytes of data received via SSH channel to TCP socket.", size);
                    // Returns the written bytes to the window, then lets the SSH channel adjust
                    // its window so the peer may send more.
                    Interlocked.Add(ref remainingBufferSize, size);

                    await outgoingChannel.AdjustWindowAsync().ConfigureAwait(false);

                    // The buffer goes back to the shared pool only after the socket write and
                    // window update have finished.
                    BufferPool.Shared.Return(packet.Buffer);
                }
            }
            catch (OperationCanceledException e)
            {
                error = e;
                Log(LogLevel.Verbose, "RunSendToSocketAsyncLoop canceled.");
                // Takes every packet still queued so it can be written below without the canceled
                // token.
                remainingPackets = sendToSocketQueue.DequeueAll();
            }
            catch (Exception e)
            {
                error = e;
                var tcpError = e as SocketException;
                if (tcpError != null)
                {
                    LogFormat(LogLevel.Debug, "Error while sending tunnel data to TCP socket: {0} Error code {1}.", tcpError.Message, SocketErrorHelper.GetErrorCode(tcpError));
                }
                else
                {
                    LogFormat(LogLevel.Debug, "Error while sending tunnel data to TCP socket: {0}", e);
                }
            }

            // Counts how many remaining packets were written before any failure.
            int index = 0;
            try
            {
                if (remainingPackets != null)
                {
                    while (index < remainingPackets.Length)
                    {
                        Packet<byte> packet = remainingPackets[index];
                        // Uses CancellationToken.None because the loop token is already canceled
                        // at this point.
                        await networkChannel.SendAsync(packet, CancellationToken.None).ConfigureAwait(false);

                        LogFormat(LogLevel.Verbose, "Passed {0} bytes of data received via SSH channel to TCP socket.", packet.Length);
                        Interlocked.Add(ref remainingBufferSize, packet.Length);

                        await outgoingChannel.AdjustWindowAsync().ConfigureAwait(false);
                        index++;
                    }
                }
            }
            catch (Exception e)
            {
                LogFormat(LogLevel.Verbose, "Error while sending remaining tunnel data to TCP socket after cancellation: {0}", e);
                LogFormat(LogLevel.Verbose, "Abandoned tunnel data to TCP socket count: {0}.", remainingPackets.Length - index + 1);
            }

            // Passes the error, if any, to ShutdownAsync; with SendLoopFinished it waits only for
            // the receive loop, never for this loop itself.
            await ShutdownAsync(error, ShutdownReason.SendLoopFinished).ConfigureAwait(false);
            Log(LogLevel.Debug, "RunSendToSocketLoopAsync finished.");
        }

        /// <summary>   Process data from subsystem. </summary>
        /// <param name="packet"> The data to process. </param>
        /// <returns>   A Task. </returns>
        public Task ProcessDataAsync(Packet<byte> packet)
        {
            // Empty packets are dropped here, since an empty packet in the queue would stop the
            // send loop.
            if (packet.IsEmpty)
                return TaskEx.EmptyTask;

            int length = packet.Length;

            // Once shutdown has begun, data is discarded and the window is not charged.
            if (shutdownFlag.IsSet)
            {
                Log(LogLevel.Debug, "Tunnel Stop requested. Data in Process method ignored.");
                return TaskEx.EmptyTask;
            }

            // Charges the window before queuing; the send loop adds the same length back when the
            // bytes reach the socket.
            Interlocked.Add(ref remainingBufferSize, -length);

            Exception fail = null;
            try
            {
                sendToSocketQueue.Enqueue(packet);
            }
            catch (Exception e)
            {
                fail = e;

                LogFormat(LogLevel.Error, "An error occurred while running ProcessAsync method: {0}", e);
            }
            if (fail != null)
            {
                // On a queue failure the tunnel shuts down with ProcessingFailed; the returned
                // task follows that shutdown and then passes the failure to
                // ExceptionHelper.Observe.
                return ShutdownAsync(fail, ShutdownReason.ProcessingFailed).AsTask().ContinueWith(x => ExceptionHelper.Observe(fail)).Wrap();
            }
            return TaskEx.EmptyTask;
        }

        /// <summary>
        /// Terminal changes are ignored by the tunnel.
        /// </summary>
        void ISshSubsystem.OnTerminalChanged(string terminalType, int columns, int rows)
        {
        }

        /// <summary>   Shuts the tunnel down, closes the channels and raises the <see cref="Closed"/> event. </summary>
        /// <param name="error">  The error which caused the shutdown, if any. </param>
        /// <param name="reason">  The reason of the shutdown. </param>
        private async Task ShutdownAsync(Exception error, ShutdownReason reason)
        {
            // Only the first caller runs the shutdown. A loop arriving later returns at once,
            // because the first caller may be awaiting that very loop and waiting here would never
            // end; e.g. the receive loop ends, shutdown awaits the send loop, and the send loop's
            // own call returns immediately. Other callers wait for completion.
            if (!shutdownFlag.TrySet())
            {
                if (reason == ShutdownReason.SendLoopFinished || reason == ShutdownReason.ReceiveLoopFinished)
                    return;

                await completionSource.Task.ConfigureAwait(false);
                return;
            }

            try
            {
                try
                {
                    // Cancelling startedSource releases loops still waiting to start, and
                    // cancelling the token stops loops already running.
                    startedSource.TrySetCanceled();
                    cancellationTokenSource.Cancel();

                    // A loop that started shutdown waits only for the other loop, since awaiting
                    // its own task would never complete; StopAsync and ProcessingFailed wait for
                    // both.
                    switch (reason)
                    {
                        case ShutdownReason.SendLoopFinished:
                            await receiveFromSocketLoopTask.ConfigureAwait(false);
                            break;
                        case ShutdownReason.ReceiveLoopFinished:
                            await sendToSocketLoopTask.ConfigureAwait(false);
                            break;
                        default:
                            await TaskEx.WhenAll(sendToSocketLoopTask, receiveFromSocketLoopTask).ConfigureAwait(false);
                            break;
                    }

                    try
                    {
                        // Each close step swallows its own exception so one failed close does not
                        // skip the others.
                        if (outgoingChannel != null)
                            await outgoingChannel.CloseAsync(null).ConfigureAwait(false);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        await networkChannel.CloseAsync().ConfigureAwait(false);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        await networkChannel.DisposeAsync().ConfigureAwait(false);
                    }
                    catch (Exception)
                    {
                    }

                    // User stop requested or we shutdown.
                    if (error is ObjectDisposedException)
                        error = null;

                    // Raised at most once per tunnel, after both loops ended and both channels
                    // were closed, with the causing error or null; an exception from a handler is
                    // caught and logged below.
                    Closed?.Invoke(this, new EventArgs<Exception>(error));
                    LogFormat(LogLevel.Info, "Closed tunnel {0} on SSH channel {1}.", tunnelX, outgoingChannel.LocalChannelId);
                }
                catch (Exception e)
                {
                    LogFormat(LogLevel.Verbose, "Unexpected exception in ShutdownAsync method: {0}", e);
                }
            }
            finally
            {
                // Runs even when shutdown failed, so every caller waiting on completionSource is
                // released.
                startedSource.TrySetCanceled();
                completionSource.TrySetResult(VoidResult.Value);
            }
        }

        public override string Name
        {
            // The service name is the same tag used in log entries.
            get { return tunnelTag; }
        }

        protected override async Task DisposeCoreAsync()
        {
            // Marks disposal before the base disposal runs.
            Interlocked.Increment(ref disposedFlag);
            await base.DisposeCoreAsync().ConfigureAwait(false);

            // Completes the started and completion tasks after base disposal, so no awaiter stays
            // blocked, then frees the queue and token source.
            startedSource.TrySetCanceled();
            completionSource.TrySetResult(VoidResult.Value);
            sendToSocketQueue.Dispose();
            try
            {
                // An already disposed token source is tolerated.
                cancellationTokenSource.Dispose();
            }
            catch (ObjectDisposedException)
            {
            }

            GC.SuppressFinalize(this);
            this.isDisposed = true;
        }

        /// <summary> Starting asynchroneous sending and receiving from/to remote port. </summary>
        /// <param name="cancellationToken">  The cancellation token. </param>
        /// <returns>   Task which completes when the tunnel is shut down. </returns>
        protected override Task OnStartAsync(CancellationToken cancellationToken)
        {
            // A missing outgoing channel is reported by faulting both StartedTask and
            // CompletionTask instead of throwing.
            if (outgoingChannel == null)
            {
                InvalidOperationException e = new InvalidOperationException(InvalidOutgoingChannelMessage);
                startedSource.TrySetException(e);
                completionSource.TrySetException(e);
                return completionSource.Task;
            }

            Log(LogLevel.Debug, "Starting tunnel.");

            try
            {
                // A cancelable caller token is linked with the internal source, so either the
                // caller or shutdown can cancel the loops; ShutdownAsync later cancels this
                // replacement.
                if (cancellationToken.CanBeCanceled)
                {
                    cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationTokenSource.Token, cancellationToken);
                }

                // Read once so both loops watch the same token.
                CancellationToken loopToken = cancellationTokenSource.Token;
                // run send and receive loops until shutting down
                receiveFromSocketLoopTask = TaskEx.Run(() => RunReceiveFromSocketLoopAsync(loopToken));
                // Both loop tasks are assigned before startedSource is set, and the loops wait for
                // that signal, so when a loop reaches ShutdownAsync the fields hold the real
                // tasks.
                sendToSocketLoopTask = TaskEx.Run(() => RunSendToSocketLoopAsync(loopToken));

                startedSource.TrySetResult(VoidResult.Value);
                Log(LogLevel.Info, "StartAsync method completed.");
            }
            catch (Exception e)
            {
                startedSource.TrySetException(e);

                LogFormat(LogLevel.Error, "StartAsync method completed with error.{0}", e);
                // Rethrows after faulting StartedTask so both the caller and task watchers see the
                // failure.
                throw;
            }

            return completionSource.Task;
        }

        /// <summary>
        /// Copies socket data into the SSH channel until the socket reports end of stream, the
        /// token is canceled or an error occurs, then sends EOF over SSH and starts shutdown.
        /// </summary>
        private async Task RunReceiveFromSocketLoopAsync(CancellationToken cancellationToken)
        {
            try
            {
                await startedSource.Task.ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();

                // One 64 KiB buffer is reused for every read; each chunk is copied out before the
                // next read overwrites it.
                byte[] receivedData = new byte[65536];
                ArraySegment<byte> buffer = new ArraySegment<byte>(receivedData, 0, receivedData.Length);
                while (true)
                {
                    // Send the SSH channel all data from the socket
                    int socketReadByte = await networkChannel.ReceiveAsync(buffer, cancellationToken).ConfigureAwait(false);

                    // A zero-byte read means the TCP peer closed its side.
                    if (socketReadByte == 0)
                    {
                        Log(LogLevel.Verbose, "EOF received via socket, shutting down tunnel.");
                        break;
                    }

                    LogFormat(LogLevel.Debug, "Passing {0} bytes of data received via TCP socket to SSH channel.", socketReadByte);

                    Packet<byte> socketData = PacketHelper.Copy<byte>(receivedData, 0, socketReadByte);
                    // SendAsync may accept fewer bytes than offered, so the rest is sliced off and
                    // sent again; e.g. 10000 bytes with 8192 accepted leaves 1808 for the next
                    // call.
                    while (!socketData.IsEmpty)
                    {
                        int writtenByteCount = await outgoingChannel.SendAsync(socketData, cancellationToken).ConfigureAwait(false);
                        LogFormat(LogLevel.Verbose, "Passed {0} bytes of data received via TCP socket to SSH channel.", writtenByteCount);
                        socketData = socketData.Slice(writtenByteCount);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is the normal end when the send loop or StopAsync shut the tunnel
                // down.
                Log(LogLevel.Verbose, "RunReceiveFromSocketLoopAsync canceled.");
            }
            catch (Exception e)
            {
                // The logging is itself guarded so a failing writer cannot keep the EOF and
                // shutdown below from running.
                try
                {
                    var tcpError = e as SocketException;
                    if (tcpError != null)
                    {
                        LogFormat(LogLevel.Debug, "Error occured in tunnel receiver: {0} TCP error code {1}.", tcpError.Message, SocketErrorHelper.GetErrorCode(tcpError));
                    }
                    else if (e is SshException)
                    {
                        LogFormat(LogLevel.Debug, "SSH error occured in tunnel receiver: {0}", e.Message);
                    }
                    else if (e is OperationCanceledException)
                    {
                        Log(LogLevel.Debug, "Tunnel receiver canceled.");
                    }
                    else
                    {
                        LogFormat(LogLevel.Error, "Error occured in tunnel receiver: {0}", e);
                    }
                }
                catch (Exception exc)
                {
                    LogFormat(LogLevel.Error, "Error occured in tunnel receiver catch handler): {0}", exc);
                }
            }

            try
            {
                // Tells the SSH peer no more data will follow, whether the loop ended by EOF,
                // cancellation or error.
                await outgoingChannel.SendEofAsync().ConfigureAwait(false);
            }
            catch (Exception eofSend)
            {
                LogFormat(LogLevel.Error, "Error occured while sending EndOfFileAsync: {0}", eofSend);
            }

            // Errors from this loop are only logged; this side always reports shutdown with a null
            // error.
            await ShutdownAsync(null, ShutdownReason.ReceiveLoopFinished).ConfigureAwait(false);
            Log(LogLevel.Debug, "RunReceiveFromSocketLoopAsync finished.");
        }

        /// <summary>   Stops the tunnel and the underlying service. </summary>
        /// <returns>   Task object which hold the asynchronous executions state. </returns>
        public override async Task StopAsync()
        {
            // Can be called more than once: shutdown runs once, only the first call reaches
            // base.StopAsync, and every call then waits for that first call.
            if (LogWriterHelper.IsEnabled(ServiceLogger, LogLevel.Verbose))
                ServiceLogger.WriteLine(LogLevel.Verbose, StringHelper.Format("Entering '{0}' overridden StopAsync method.", this.Name));

            // stop self and dispose resources
            try
            {
                // Shuts the tunnel itself down before stopping the base service.
                await ShutdownAsync(null, ShutdownReason.Stopped).ConfigureAwait(false);
            }
            catch (Exception exc)
            {
                LogFormat(LogLevel.Error, "An error occured while calling StopTunnelCoreAsync. {0}", exc);
            }

            // The flag lets only the first caller run the base stop.
            if (baseStopFlag.TrySet())
            {
                try
                {
                    try
                    {
                        await base.StopAsync().ConfigureAwait(false);
                    }
                    catch (Exception exc)
                    {
                        LogFormat(LogLevel.Error, "An error occured while calling AsyncServiceBase.StopAsync. {0}", exc);
                    }
                }
                finally
                {
                    // Set in finally, so waiting callers are released even if the base stop
                    // throws.
                    stoppedSource.TrySetResult(VoidResult.Value);
                }
            }
            else
            {
                if (LogWriterHelper.IsEnabled(ServiceLogger, LogLevel.Verbose))
                    ServiceLogger.WriteLine(LogLevel.Verbose, StringHelper.Format("Base '{0}' StopAsync method already called.", this.Name));
            }

            if (LogWriterHelper.IsEnabled(ServiceLogger, LogLevel.Verbose))
                ServiceLogger.WriteLine(LogLevel.Verbose, StringHelper.Format("Exiting '{0}' overridden StopAsync method.", this.Name));

            // Later callers wait here until the first caller's base stop has finished.
            await stoppedSource.Task.ConfigureAwait(false);
        }

        /// <summary>   Throws if this object is disposed. </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        protected void DebugDisposedCheck()
        {
            // Calls are removed unless DEBUG is defined; isDisposed becomes true only at the end
            // of DisposeCoreAsync.
            if (this.isDisposed)
                throw new ObjectDisposedException("Tunnel");
        }
    }
}
