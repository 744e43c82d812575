/*
 * Runs a background processing loop behind a guarded lifecycle: Created, Starting, Running,
 * Stopping, Stopped, with any unexpected error moving the service to Faulted. Every state change
 * goes through TransitionAsync under _lock, which also guards the disposed flag. StartAsync
 * launches ProcessAsync through TaskHelper.Run with a cancellation token. StopAsync cancels that
 * token and awaits the task. DisposeAsync cancels, stops a running service, and then releases the
 * token sources and the lock.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// <summary>
	/// Base class of asynchronous services with a guarded start/stop/dispose lifecycle.
	/// </summary>
	internal abstract class AsyncServiceBase : IAsyncService, IAsyncDisposable
	{
		/// <summary>
		/// SetFaultedAsync compares exception messages against this text to tell out-of-order calls
		/// apart from real failures, so the two uses must stay in step.
		/// </summary>
		private const string InvalidLifecycleMessage = "Invalid AsyncServiceBase lifecycle.";

		/// <summary>
		/// Written only under _lock, but State reads it without the lock.
		/// </summary>
		private AsyncServiceState _state;
		private readonly AsyncLock _lock;
		/// <summary>
		/// Keeps the first failure only; later faults change _state but never replace this.
		/// </summary>
		private Exception _exception;
		private Task _processingTask;
		/// <summary>
		/// Set only when the caller's token can be canceled, and disposed in DisposeAsyncCore.
		/// </summary>
		private CancellationTokenSource _linkedCancellation;
		private LogHelper _logger;
		private bool _disposed;

		public abstract string ServiceName { get; }

		protected abstract Task ProcessAsync(CancellationToken cancellationToken);

		protected AsyncServiceBase() : this(null)
		{
		}

		internal AsyncServiceBase(LogHelper logger)
		{
			CancellationSource = new CancellationTokenSource();
			_state = AsyncServiceState.Created;
			_lock = new AsyncLock();
			_logger = logger ?? new LogHelper(typeof(AsyncServiceBase), null, null);
		}

		public AsyncServiceState State
		{
			get { return _state; }
		}

		protected CancellationTokenSource CancellationSource { get; private set; }

		public virtual async Task StartAsync(CancellationToken cancellationToken)
		{
			Exception error = null;
			try
			{
				if (LogHelperExtensions.IsEnabled(Logger, LogLevel.Info))
					Logger.Write(LogLevel.Info, StringUtil.Format("Entering '{0}' StartAsync method.", ServiceName));

				// A second StartAsync throws here because the state is no longer Created, and
				// SetFaultedAsync then leaves the state unchanged.
				await TransitionAsync(AsyncServiceState.Created, AsyncServiceState.Starting).ConfigureAwait(false);

				CancellationTokenSource source = CancellationSource;
				// Linking lets either the caller's token or CancellationSource stop ProcessAsync.
				// A token that can never be canceled is ignored, and the service's own source is
				// used alone.
				if (cancellationToken.CanBeCanceled)
					_linkedCancellation = source = CancellationTokenSource.CreateLinkedTokenSource(CancellationSource.Token, cancellationToken);

				_processingTask = TaskHelper.Run(() => ProcessAsync(source.Token));

				await TransitionAsync(AsyncServiceState.Starting, AsyncServiceState.Running).ConfigureAwait(false);

				// Catches a processing task that already failed or was canceled before Running was
				// set. Awaiting it rethrows, so the service becomes Faulted. Later failures are
				// not seen here.
				if (_processingTask.IsFaulted || _processingTask.IsCanceled)
					await _processingTask.ConfigureAwait(false);

				if (LogHelperExtensions.IsEnabled(Logger, LogLevel.Info))
					Logger.Write(LogLevel.Info, StringUtil.Format("Exiting '{0}' StartAsync method. Success.", ServiceName));
			}
			catch (Exception ex)
			{
				Logger.Write(LogLevel.Error, StringUtil.Format("Exiting '{0}' StartAsync method. Exception: {1}", ServiceName, ex));
				error = ex;
			}

			if (error != null)
			{
				await SetFaultedAsync(error).ConfigureAwait(false);
				ExceptionHelper.Rethrow(error);
			}
		}

		public virtual async Task StopAsync()
		{
			Exception error = null;
			try
			{
				if (LogHelperExtensions.IsEnabled(Logger, LogLevel.Info))
					Logger.Write(LogLevel.Info, StringUtil.Format("Entering '{0}' StopAsync method.", ServiceName));

				await TransitionAsync(AsyncServiceState.Running, AsyncServiceState.Stopping).ConfigureAwait(false);

				// Cancelling before the await lets ProcessAsync observe the token and return, so
				// the await below can complete.
				CancellationSource.Cancel();

				// Errors from the processing task, such as cancellation, are only logged, so
				// stopping still reaches Stopped.
				try
				{
					await _processingTask.ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					Logger.Write(LogLevel.Info, StringUtil.Format("Awaiting of processing task failed. Exception: {0}", ex));
				}

				await TransitionAsync(AsyncServiceState.Stopping, AsyncServiceState.Stopped).ConfigureAwait(false);

				if (LogHelperExtensions.IsEnabled(Logger, LogLevel.Info))
					Logger.Write(LogLevel.Info, StringUtil.Format("Exiting '{0}' StopAsync method. Success.", ServiceName));
			}
			catch (Exception ex)
			{
				Logger.Write(LogLevel.Error, StringUtil.Format("Exiting '{0}' StopAsync method. Exception: {1}", ServiceName, ex));
				error = ex;
			}

			if (error != null)
			{
				await SetFaultedAsync(error).ConfigureAwait(false);
				ExceptionHelper.Rethrow(error);
			}
		}

		public virtual ILogWriter LogWriter
		{
			get { return Logger.LogWriter; }
			set { Logger.LogWriter = value; }
		}

		internal virtual LogHelper Logger
		{
			get { return _logger; }
			set { _logger = value; }
		}

		public async ValueTask DisposeAsync()
		{
			await DisposeAsyncCore().ConfigureAwait(false);
			GC.SuppressFinalize(this);
		}

		protected virtual async ValueTask DisposeAsyncCore()
		{
			AsyncServiceState state;
			// Reading and setting _disposed under the lock makes concurrent DisposeAsync calls run
			// the cleanup once.
			using (await _lock.LockAsync().ConfigureAwait(false))
			{
				state = _state;
				if (_disposed)
					return;
				_disposed = true;
			}

			CancellationSource.Cancel();

			// Uses the state captured under the lock. StopAsync errors are traced and not
			// rethrown, so the disposal below still runs.
			if (state == AsyncServiceState.Running)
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

			CancellationSource.Dispose();
			if (_linkedCancellation != null)
				_linkedCancellation.Dispose();
			_lock.Dispose();
		}

		/// <summary>
		/// With Conditional("DEBUG"), calls to this method are removed from builds that lack the
		/// DEBUG symbol.
		/// </summary>
		[Conditional("DEBUG")]
		protected void CheckDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(ServiceName);
		}

		private async Task SetFaultedAsync(Exception exception)
		{
			// A lifecycle error (a call out of order) leaves the state unchanged.
			if (exception is InvalidOperationException && exception.Message == InvalidLifecycleMessage)
				return;
			using (await _lock.LockAsync().ConfigureAwait(false))
			{
				_state = AsyncServiceState.Faulted;
				if (_exception == null)
					_exception = exception;
			}
		}

		/// <summary>
		/// Compare-and-set under the lock. For example, StopAsync on a Created service expects
		/// Running, finds Created, and throws.
		/// </summary>
		private async Task TransitionAsync(AsyncServiceState from, AsyncServiceState to)
		{
			using (await _lock.LockAsync().ConfigureAwait(false))
			{
				if (_state != from)
					throw new InvalidOperationException(InvalidLifecycleMessage);
				_state = to;
			}
		}
	}

	internal abstract class AsyncServiceBase<T> : AsyncServiceBase
	{
		internal AsyncServiceBase() : base(new LogHelper(typeof(T), null, null))
		{
		}
	}
}
