/*
 * Bridges a TCP socket and an SSH channel in both directions. After InitializeAsync assigns the
 * channel while the service is still in the Created state, StartCoreAsync runs two loops. One
 * reads the socket and writes to the SSH channel. The other drains a queue, filled by ProcessAsync
 * with data from the SSH channel, into the socket, and keeps a byte window in step. An empty
 * queued segment marks end of data. Every shutdown path goes through StopTunnelCoreAsync, which
 * does its work once, cancels both loops, closes the channel and socket, raises Stopped and
 * completes Completion.
 */
using Rebex;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// <summary>
	/// SSH tunnel.
	/// </summary>
	internal class Tunnel : AsyncServiceBase<Tunnel>, IInternalTunnel, IAsyncDisposable
	{
		#region constants

		private const int isDisposedTrueInt = 1;
		private const int isDisposedFalseInt = 0;

		/// <summary>
		/// Starting value of outgoingDataChannelBytesSize, 131072 bytes.
		/// </summary>
		private const int maxReceiveWindow = 64 * 1024 * 2;

		/// <summary>
		/// Message thrown by StartAsync, and set on the started and completion tasks by
		/// StartCoreAsync, when no SSH channel has been assigned.
		/// </summary>
		private const string noNetworkStream = "IOutgoingChannel is not set. Call InitializeAsync first.";

		/// <summary>
		/// Queue name passed to the queue options when outgoingDataChannel is created.
		/// </summary>
		private const string tunnelOutgoingChannel = "Tunnel-SendToSocketQueue";

		#endregion

		#region privates

		//number of dispose calls
		private int isDisposedInt;

		private readonly string subsystemName;
		
		//number of tunnel
		private int subsystemNumber;

		//object (type) that creates this service (object)
		private readonly Type subsystemType;

		//log writer of the object that creates this service (object)
		private readonly ILogWriter logWriter;

		//set once the tunnel shutdown has begun
		private readonly AtomicFlag stopRequested;
		
		//set once the base StopAsync method has been called
		private readonly AtomicFlag baseStopCalled;

		/// <summary>
		/// Cast at each use to ISocketSender, ISocketReceiver or IAsyncDisposable, so the object
		/// must implement whichever interface a path uses, or that cast throws
		/// InvalidCastException.
		/// </summary>
		private readonly ISocketChannel socketChannel;
		private readonly EndPoint remoteEndPoint;
		/// <summary>
		/// Null until InitializeAsync assigns it, which can happen only once.
		/// </summary>
		private IOutgoingChannel channel;

		//internal cancellation token
		private CancellationTokenSource cancellationTokenSource;
		
		/// <summary>
		/// Replaced only through the compare-and-swap loops in the Stopped accessors, and read once
		/// into a local before it is invoked.
		/// </summary>
		private EventHandler<EventArgs<Exception>> stoppedHandler;
		
		/// <summary>
		/// Changed only through Interlocked. For example, queuing a 4096-byte segment lowers it
		/// from 131072 to 126976, and sending that segment to the socket raises it back to 131072.
		/// </summary>
		private int outgoingDataChannelBytesSize;
		
		//Queue for sending data to the socket
		private readonly AsyncQueue<PooledSegment<byte>> outgoingDataChannel;

		//name in the form "Tunnel <number>"
		private readonly string fullName;

		//completed when the tunnel has finished
		private readonly AsyncCompletionSource<Unit> completed;

		//completed when the loops may start running
		private readonly AsyncCompletionSource<Unit> readyToStart;

		//completed when the stop has finished
		private readonly AsyncCompletionSource<Unit> stopped;
		
		//task held so we can wait for them
		private Task receiveFromSocketTask, sendToSocketTask;
		/// <summary>
		/// Set at the end of DisposeServiceAsync and checked by OnRelease.
		/// </summary>
		private bool isDisposed;

		#endregion

		#region publics

		/// <summary>
		/// Tunnel shut down.
		/// </summary>
		public event EventHandler<EventArgs<Exception>> Stopped
		{
			// Lock-free add: the new delegate is built from the value read, and CompareExchange
			// stores it only if the field is still that value. Otherwise the loop retries with the
			// newer value, so concurrent subscriptions are not lost.
			add
			{
				var handler = stoppedHandler;
				EventHandler<EventArgs<Exception>> prevHandler;
				do
				{
					prevHandler = handler;
					var newHandler = (EventHandler<EventArgs<Exception>>)Delegate.Combine(prevHandler, value);
					handler = Interlocked.CompareExchange(ref stoppedHandler, newHandler, prevHandler);
				}
				while (handler != prevHandler);
			}
			// Same compare-and-swap loop as add. Removing a handler that was never added leaves
			// the delegate unchanged.
			remove
			{
				var handler = stoppedHandler;
				EventHandler<EventArgs<Exception>> prevHandler;
				do
				{
					prevHandler = handler;
					var newHandler = (EventHandler<EventArgs<Exception>>)Delegate.Remove(prevHandler, value);
					handler = Interlocked.CompareExchange(ref stoppedHandler, newHandler, prevHandler);
				}
				while (handler != prevHandler);
			}
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Tunnel"/> class.
		/// </summary>
		public Tunnel(string subsystemName, ISocketChannel channel, EndPoint remoteEndPoint, int localPort, Type objectType, ILogWriter logWriter)
		{
			// remoteEndPoint and logWriter may be null: the endpoint is only formatted into a log
			// message, and every logging path checks logWriter first.
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));
			if (objectType == null)
				throw new ArgumentNullException(nameof(objectType));
			if (string.IsNullOrEmpty(subsystemName))
				throw new ArgumentException("Value cannot be null or empty.", nameof(subsystemName));

			this.subsystemName = subsystemName;
			// The local port doubles as the tunnel number in log entries. InitializeAsync may
			// replace it later, but fullName keeps the value set here.
			this.subsystemNumber = localPort;
			this.fullName = "Tunnel " + this.subsystemNumber;
			this.subsystemType = objectType;
			stopRequested = new AtomicFlag();
			this.socketChannel = channel;
			this.remoteEndPoint = remoteEndPoint;
			this.logWriter = logWriter;
			
			outgoingDataChannel = new AsyncQueue<PooledSegment<byte>>(QueueOptionsFactory.Default.Create(null, tunnelOutgoingChannel, QueueDefaults.SingleWriter));
			cancellationTokenSource = new CancellationTokenSource();
			isDisposedInt = isDisposedFalseInt;
			completed = new AsyncCompletionSource<Unit>();
			readyToStart = new AsyncCompletionSource<Unit>();
			stopped = new AsyncCompletionSource<Unit>();
			baseStopCalled = new AtomicFlag();
			
			outgoingDataChannelBytesSize = maxReceiveWindow;
			LogWriter = logWriter;
			isDisposed = false;
			// Both task fields start out completed, so StopTunnelCoreAsync can await them even if
			// the loops were never started.
			receiveFromSocketTask = sendToSocketTask = TaskHelper.CompletedTask;
		}

		private void LogCore(LogLevel level, string text)
		{
			logWriter.Write(level, subsystemType, subsystemNumber, fullName, text);
		}

		private void Log(LogLevel level, string text)
		{
			// The level is checked before any formatting, so messages below the writer's Level
			// cost no string work.
			if (logWriter != null && logWriter.Level <= level)
				LogCore(level, text);
		}

		private void Log(LogLevel level, string format, object argument)
		{
			if (logWriter != null && logWriter.Level <= level)
				LogCore(level, StringUtils.Format(format, argument));
		}

		private void Log(LogLevel level, string format, object argument1, object argument2)
		{
			if (logWriter != null && logWriter.Level <= level)
				LogCore(level, StringUtils.Format(format, argument1, argument2));
		}

		private void Log(LogLevel level, string format, object argument1, object argument2, object argument3)
		{
			if (logWriter != null && logWriter.Level <= level)
				LogCore(level, StringUtils.Format(format, argument1, argument2, argument3));
		}

		private void Log(LogLevel level, string format, params object[] arguments)
		{
			if (logWriter != null && logWriter.Level <= level)
				LogCore(level, StringUtils.Format(format, arguments));
		}

		/// <summary>
		/// Logs the specified message in checked builds only.
		/// </summary>
		[Conditional("SSH_CHECKED_BUILD")]
		private void LogChecked<TA1>(LogLevel level, string format, TA1 argument)
		{
			// Calls to this method, including evaluation of their arguments, are removed at
			// compile time unless SSH_CHECKED_BUILD is defined.
			if (logWriter == null)
				return;
			if (level < logWriter.Level)
				return;
			LogCore(level, StringUtils.Format(format, argument));
		}

		/// <summary>
		/// Logs the specified message in checked builds only.
		/// </summary>
		[Conditional("SSH_CHECKED_BUILD")]
		private void LogChecked(LogLevel level, string text)
		{
			if (logWriter == null)
				return;
			if (level < logWriter.Level)
				return;
			LogCore(level, text);
		}

		/// <summary>
		/// Number of bytes that can still be queued for sending to the socket.
		/// </summary>
		public int AvailableWindowSize => outgoingDataChannelBytesSize;

		/// <inheritdoc/>
		string IInternalTunnel.Name => subsystemName;

		/// <summary>
		/// Local port of the tunnel.
		/// </summary>
		public int LocalPort => subsystemNumber;

		/// <summary>
		/// Type of the object that created the tunnel.
		/// </summary>
		public Type ObjectType => subsystemType;

		/// <summary>
		/// Completed when the tunnel has finished.
		/// </summary>
		public Task Completion => completed.Task;

		/// <summary>
		/// Completed when the tunnel has started.
		/// </summary>
		public Task Started => readyToStart.Task;

		/// <summary>
		/// Assigns the SSH channel used by the tunnel.
		/// </summary>
		public Task InitializeAsync(IOutgoingChannel channel, string connectionId)
		{
			// Preconditions: a non-null channel, no channel assigned earlier, and the service
			// still in the Created state.
			if (channel == null)
				throw new ArgumentNullException(nameof(channel));
			if (this.channel != null)
				throw new InvalidOperationException("Already initialized.");
			var state = State;
			if (state != ServiceState.Created)
				throw new InvalidOperationException(StringUtils.Format("InitializeAsync should be be called only in 'Created' state. Current state: '{0}'.", state));

			this.channel = channel;

			// When the channel also implements IInternalSubsystem, its LocalPort replaces the
			// number used in later log entries.
			if (channel is IInternalSubsystem subsystem)
			{
				this.subsystemNumber = subsystem.LocalPort;
			}

			Log(LogLevel.Info, "Started tunnel {0} to remote {1} on SSH channel {2}.", this.subsystemNumber, this.remoteEndPoint, channel.ChannelNumber);

			return TaskHelper.CompletedTask;
		}

		/// <summary>
		/// Starts the tunnel.
		/// </summary>
		public Task StartAsync()
		{
			return StartAsync(CancellationToken.None);
		}

		/// <inheritdoc/>
		public override Task StartAsync(CancellationToken cancellationToken)
		{
			// Checked here so a missing channel throws to the caller before the base start logic
			// runs.
			if (this.channel == null)
				throw new InvalidOperationException(noNetworkStream);

			return base.StartAsync(cancellationToken);
		}

		/// <summary>
		/// Handles the end of data received via the SSH channel.
		/// </summary>
		public Task OnEofReceivedAsync()
		{
			Log(LogLevel.Debug, "EOF received via SSH channel.");
			var state = State;
			if (state != ServiceState.Started)
			{
				Log(LogLevel.Error, "Ssh Channel EOF received in invalid Tunnel state. {0}. EOF ignored.", state);
			}

			// The empty segment is the end marker. When RunOutgoingLoopAsync dequeues it, the loop
			// leaves and the tunnel shuts down.
			outgoingDataChannel.Write(PooledSegment<byte>.Empty);

			return TaskHelper.CompletedTask;
		}

		/// <summary>
		/// Performs data receive loop from the tunnel.
		/// </summary>
		private async Task RunOutgoingLoopAsync(CancellationToken cancellationToken)
		{
			// remaining holds segments still queued when the loop is canceled. unhandledEx is
			// handed to StopTunnelCoreAsync.
			PooledSegment<byte>[] remaining = null;
			Exception unhandledEx = null;
            
			try
			{
				// Waits until StartCoreAsync has stored both loop tasks. If the stop logic cancels
				// readyToStart first, awaiting it throws OperationCanceledException and the loop
				// goes straight to cleanup.
				await readyToStart.Task.ConfigureAwait(false);
				cancellationToken.ThrowIfCancellationRequested();

				while (true)
				{
					var data = (await outgoingDataChannel.ReadAsync(cancellationToken)).Item;
					if (data.IsEmpty)
						break;

					var length = data.Length;
					Log(LogLevel.Verbose,"Passing {0} bytes of data received via SSH channel to a socket.", length);
					await SocketUtil.SendAsync((ISocketSender)socketChannel, data, cancellationToken).ConfigureAwait(false);
					Log(LogLevel.Verbose, "Passed {0} bytes of data received via SSH channel to TCP socket.", length);
					
					// The window is only given back after the socket accepted the bytes.
					// AdjustWindowAsync then lets the channel act on the larger window.
					Interlocked.Add(ref outgoingDataChannelBytesSize, length);
					
					await channel.AdjustWindowAsync().ConfigureAwait(false);
					
					// The pooled buffer goes back only after the send, because the socket send
					// reads from it.
					BufferPool.Shared.Return(data.Owner);
				}
			}
			catch (OperationCanceledException ex)
			{
				unhandledEx = ex;
				Log(LogLevel.Verbose, "RunSendToSocketAsyncLoop canceled.");
				
				//remaining data are sent without cancellation
				remaining = outgoingDataChannel.ReadAllAvailable();
			}
			catch (Exception ex)
			{
				unhandledEx = ex;
				if (ex is SocketException socketEx)
				{
					Log(LogLevel.Debug, "Error while sending tunnel data to TCP socket: {0} Error code {1}.", socketEx.Message, SocketExceptionUtils.GetNativeErrorCode(socketEx));
				}
				else
				{
					Log(LogLevel.Debug, "Error while sending tunnel data to TCP socket: {0}", ex);
				}
			}

			// Declared outside the try so the catch can report how far the drain got.
			int index = 0;
			try
			{
				if (remaining != null)
				{
					for (; index < remaining.Length; index++)
					{
						var remainingData = remaining[index];
						// Uses CancellationToken.None because the loop's token is already canceled
						// and would stop this send at once.
						await SocketUtil.SendAsync((ISocketSender)socketChannel, remainingData, CancellationToken.None).ConfigureAwait(false);

						Log(LogLevel.Verbose, "Passed {0} bytes of data received via SSH channel to TCP socket.",
							remainingData.Length);
						Interlocked.Add(ref outgoingDataChannelBytesSize, remainingData.Length);

						await channel.AdjustWindowAsync().ConfigureAwait(false);
					}
				}
			}
			catch (Exception ex)
			{
				Log(LogLevel.Verbose, "Error while sending remaining tunnel data to TCP socket after cancellation: {0}", ex);
				Log(LogLevel.Verbose, "Abandoned tunnel data to TCP socket count: {0}.", remaining.Length - index + 1);
			}

			// TxError tells StopTunnelCoreAsync to wait only for the receive loop. Waiting for
			// this loop's own task from inside it would never finish.
			await StopTunnelCoreAsync(unhandledEx, StopReason.TxError).ConfigureAwait(false);
			Log(LogLevel.Debug, "RunSendToSocketLoopAsync finished.");
		}

		/// <summary>
		/// Queues data received via the SSH channel for sending to the socket.
		/// </summary>
		public ValueTask ProcessAsync(PooledSegment<byte> data)
		{
			// Returning early keeps an empty segment out of the queue, where it would end the
			// outgoing loop. End of data comes through OnEofReceivedAsync instead.
			if (data.IsEmpty)
			{
				//eof
				return TaskHelper.CompletedValueTask;
			}
			
			int dataLength = data.Length;
			// Once shutdown has begun, data is dropped and the window is left unchanged.
			if (stopRequested.IsSet)
			{
				Log(LogLevel.Debug, "Tunnel Stop requested. Data in Process method ignored.");
				return TaskHelper.CompletedValueTask;
			}

			// The window is reduced before queuing, so AvailableWindowSize already counts data
			// that is waiting to be sent.
			Interlocked.Add(ref outgoingDataChannelBytesSize, -dataLength);
			Exception ex = null;
			
			try
			{
				outgoingDataChannel.Write(data);
			}
			catch (Exception e)
			{
				ex = e;
				Log(LogLevel.Error, "An error occurred while running ProcessAsync method: {0}", e);
			}
			
			if (ex != null)
			{
				// A failed enqueue stops the tunnel with ProcessingError. CheckForErrorSeverity
				// runs on the original exception only after that stop finishes.
				return TaskUtils.AsValueTask(TaskUtils.Then(StopTunnelCoreAsync(ex, StopReason.ProcessingError).AsTask(), _ =>
				{
					UnhandledExceptionHelper.CheckForErrorSeverity(ex);
				}));
			}

			return TaskHelper.CompletedValueTask;
		}

		/// <inheritdoc/>
		void IInternalTunnel.AddRef(string name, int desiredWindowSize, int increment)
		{
		}

		/// <summary>
		/// Shuts the tunnel down, only the first call does the work.
		/// </summary>
		private async ValueTask StopTunnelCoreAsync(Exception exception, StopReason reason)
		{
			// Only the first caller does the shutdown. Later TxError or RxError callers are the
			// loops themselves and return at once. Waiting on completed there could deadlock,
			// because the first caller may be awaiting that very loop. Other later callers wait
			// until shutdown has finished.
			if (!stopRequested.TrySet())
			{
				if (reason == StopReason.TxError || reason == StopReason.RxError)
					return;

				await completed.Task.ConfigureAwait(false);
				return;
			}

			try
			{
				try
				{
					// Canceling readyToStart releases loops still waiting to start, and the token
					// cancel breaks pending reads, sends and channel writes.
					readyToStart.TrySetCanceled();
					cancellationTokenSource.Cancel();

					// Each reason waits for the loops other than the caller's own: TxError comes
					// from the outgoing loop, RxError from the receive loop, and any other reason
					// waits for both.
					switch (reason)
					{
						case StopReason.TxError:
							await receiveFromSocketTask.ConfigureAwait(false);
							break;
						case StopReason.RxError:
							await sendToSocketTask.ConfigureAwait(false);
							break;
						default:
							await TaskHelper.WhenAll(new Task[] { sendToSocketTask, receiveFromSocketTask }).ConfigureAwait(false);
							break;
					}

					// Each cleanup step has its own try, so a failure in one does not skip closing
					// or disposing the rest.
					try
					{
						if (channel != null)
							await channel.CloseAsync(null).ConfigureAwait(false);
					}
					catch (Exception)
					{
					}

					try
					{
						await ((ISocketSender)socketChannel).ShutdownAsync().ConfigureAwait(false);
					}
					catch (Exception)
					{
					}

					try
					{
						await ((IAsyncDisposable)socketChannel).DisposeAsync().ConfigureAwait(false);
					}
					catch (Exception)
					{
					}

					// An ObjectDisposedException counts as a normal close, so Stopped handlers
					// receive null.
					if (exception is ObjectDisposedException)
						exception = null;

					var copy = stoppedHandler;
					copy?.Invoke(this, new EventArgs<Exception>(exception));

					Log(LogLevel.Info, "Closed tunnel {0} on SSH channel {1}.", subsystemNumber, channel.ChannelNumber);
				}
				catch (Exception ex)
				{
					Log(LogLevel.Verbose, "Unexpected exception in ShutdownAsync method: {0}", ex);
				}
			}
			finally
			{
				// Runs even if cleanup threw, so Completion and callers waiting at the completed
				// task are always released.
				readyToStart.TrySetCanceled();
				completed.TrySetResult(Unit.Value);
			}
		}

		/// <summary>
		/// Performs data receive loop from the socket.
		/// </summary>
		private async Task RunReceiveFromSocketLoopAsync(CancellationToken cancellationToken)
		{
			try
			{
				await readyToStart.Task.ConfigureAwait(false);
				cancellationToken.ThrowIfCancellationRequested();

				// One 64 KiB buffer is reused for every receive. Each chunk is copied into a
				// pooled segment before the next read overwrites it.
				var buffer = new byte[65536];
				var arraySegment = new ArraySegment<byte>(buffer, 0, buffer.Length);

				while (true)
				{
					int read = await SocketUtil.ReceiveAsync((ISocketReceiver)socketChannel, arraySegment, cancellationToken).ConfigureAwait(false);
					
					// A zero-byte read means the peer closed its side of the socket.
					if (read == 0)
					{
						Log(LogLevel.Verbose, "EOF received via socket, shutting down tunnel.");
						break;
					}

					Log(LogLevel.Debug,"Passing {0} bytes of data received via TCP socket to SSH channel.", read);
					var data = PooledSegment.Copy(buffer, 0, read);
					// WriteAsync may accept fewer bytes than offered. For example, if 10000 bytes
					// are read and 8192 are written, Skip leaves 1808 bytes for the next pass.
					while (!data.IsEmpty)
					{
						int written = await channel.WriteAsync(data, cancellationToken).ConfigureAwait(false);
						Log(LogLevel.Verbose, "Passed {0} bytes of data received via TCP socket to SSH channel.", written);
						data = data.Skip(written);
					}
				}
			}
			catch (OperationCanceledException)
			{
				Log(LogLevel.Verbose, "RunReceiveFromSocketLoopAsync canceled.");
			}
			catch (Exception ex)
			{
				try
				{
					if (ex is SocketException socketEx)
					{
						Log(LogLevel.Debug, "Error occured in tunnel receiver: {0} TCP error code {1}.", socketEx.Message, SocketExceptionUtils.GetNativeErrorCode(socketEx));
					}
					else if (ex is SshException)
					{
						Log(LogLevel.Debug, "SSH error occured in tunnel receiver: {0}", ex.Message);
					}
					else if (ex is OperationCanceledException)
					{
						Log(LogLevel.Debug, "Tunnel receiver canceled.");
					}
					else
					{
						Log(LogLevel.Error, "Error occured in tunnel receiver: {0}", ex);
					}
				}
				catch (Exception logEx)
				{
					Log(LogLevel.Error, "Error occured in tunnel receiver catch handler): {0}", logEx);
				}
			}

			try
			{
				// Runs however the loop ended, so the SSH side is told no more data follows, and
				// then the tunnel stops with RxError.
				await channel.SendEofAsync().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				Log(LogLevel.Error, "Error occured while sending EndOfFileAsync: {0}", ex);
			}

			await StopTunnelCoreAsync(null, StopReason.RxError).ConfigureAwait(false);
			Log(LogLevel.Debug, "RunReceiveFromSocketLoopAsync finished.");
		}

		/// <inheritdoc/>
		public override string ServiceName
		{
			get
			{
				return fullName;
			}
		}

		/// <inheritdoc/>
		protected async override ValueTask DisposeServiceAsync()
		{
			// The base dispose runs first. The completion sources are then released so no Started
			// or Completion awaiter stays blocked, even if StopTunnelCoreAsync never ran.
			Interlocked.Increment(ref isDisposedInt);
			await base.DisposeServiceAsync().ConfigureAwait(false);

			readyToStart.TrySetCanceled();
			completed.TrySetResult(Unit.Value);
			outgoingDataChannel.Dispose();

			try
			{
				// An ObjectDisposedException from disposing the token source is ignored.
				cancellationTokenSource.Dispose();
			}
			catch (ObjectDisposedException)
			{
			}

			GC.SuppressFinalize(this);
			isDisposed = true;
		}

		/// <inheritdoc/>
		protected override Task StartCoreAsync(CancellationToken cancellationToken)
		{
			// Without a channel, both completion sources fault with the same exception and the
			// faulted Completion is returned.
			if (this.channel == null)
			{
				var ex = new InvalidOperationException(noNetworkStream);
				readyToStart.TrySetException(ex);
				completed.TrySetException(ex);
				
				return completed.Task;
			}

			Log(LogLevel.Debug, "Starting tunnel.");
			
			try
			{
				// The linked source replaces the field, so the Cancel call in StopTunnelCoreAsync
				// also cancels the loops started with the caller's token.
				if (cancellationToken.CanBeCanceled)
					this.cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(this.cancellationTokenSource.Token, cancellationToken);

				var token = this.cancellationTokenSource.Token;

				// Both loops are started before readyToStart completes and wait on it first. This
				// ensures both task fields hold the real tasks before either loop can reach
				// StopTunnelCoreAsync.
				this.receiveFromSocketTask = TaskHelper.Run(() => RunReceiveFromSocketLoopAsync(token));
				this.sendToSocketTask = TaskHelper.Run(() => RunOutgoingLoopAsync(token));

				readyToStart.TrySetResult(Unit.Value);
				Log(LogLevel.Info, "StartAsync method completed.");
			}
			catch (Exception ex)
			{
				readyToStart.TrySetException(ex);
				Log(LogLevel.Error, "StartAsync method completed with error.{0}", ex);
				throw;
			}

			// The returned task finishes only when the tunnel has shut down.
			return completed.Task;
		}

		/// <inheritdoc/>
		public async override Task StopAsync()
		{
			// StopAsync first shuts the tunnel down, then calls the base StopAsync exactly once
			// through baseStopCalled. The stopped source lets concurrent callers wait for that
			// first call to finish.
			if (LoggerExtensions.IsEnabled((ILogTarget)Logger, LogLevel.Verbose))
				Logger.Write(LogLevel.Verbose, StringUtils.Format("Entering '{0}' overridden StopAsync method.", ServiceName));

			try
			{
				await StopTunnelCoreAsync(null, StopReason.StopIo).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				Log(LogLevel.Error, "An error occured while calling StopTunnelCoreAsync. {0}", ex);
			}
			
			if (baseStopCalled.TrySet())
			{
				try 
				{
					try
					{
						await base.StopAsync().ConfigureAwait(false);
					}
					catch(Exception ex)
					{
						Log(LogLevel.Error, "An error occured while calling AsyncServiceBase.StopAsync. {0}", ex);
					}
				}
				finally
				{
					stopped.TrySetResult(Unit.Value);
				}
			}
			else
			{
				if (LoggerExtensions.IsEnabled((ILogTarget)Logger, LogLevel.Verbose))
					Logger.Write(LogLevel.Verbose, StringUtils.Format("Base '{0}' StopAsync method already called.", ServiceName));
			}

			if (LoggerExtensions.IsEnabled((ILogTarget)Logger, LogLevel.Verbose))
				Logger.Write(LogLevel.Verbose, StringUtils.Format("Exiting '{0}' overridden StopAsync method.", ServiceName));
			
			// Callers that lost the baseStopCalled race wait here until the winner's base stop has
			// completed.
			await this.stopped.Task.ConfigureAwait(false);
		}

		[Conditional("DEBUG")]
		protected void OnRelease()
		{
			// Compiled only in DEBUG builds. It throws once DisposeServiceAsync has finished.
			if(isDisposed)
				throw new ObjectDisposedException("Tunnel");
		}
	}
}
