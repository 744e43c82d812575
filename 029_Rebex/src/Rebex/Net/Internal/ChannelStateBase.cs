/*
 * Tracks one channel's lifecycle using one-shot atomic flags for start, close, shutdown request
 * and dispose request, plus SendAllowed and ReceiveAllowed, which are plain bools with public
 * setters. Two completion sources signal finished shutdown and finished disposal. TryStart opens
 * both directions, and StopSending, StopReceiving and TryClose shut them. The Ensure and
 * ThrowIfDisposed guards turn the current state into exceptions. Requests and completions are
 * separate steps: TryRequestShutdown and TryRequestDispose only claim a flag, while
 * CompleteShutdown and CompleteDispose finish the tasks that guards and awaiters observe.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Keeps the state of a channel: start, send/receive permission, shutdown and disposal.
	/// </summary>
	internal abstract class ChannelStateBase
	{
		public const string SendChannelInvalidMessage = "Could not send data. (Send) channel is invalid/disposed.";

		public const string ReceiveChannelInvalidMessage = "Could not receive data. (Receive) channel is invalid/disposed.";

		public const string NotStartedMessage = "The channel is not started. Call method Start first.";

		/// <summary>
		/// In this class TryStart sets _startCalled together with _started, and EnsureStarted reads
		/// _started.
		/// </summary>
		protected readonly AtomicFlag _startCalled;

		protected readonly AtomicFlag _started;

		/// <summary>
		/// In this class it is set by TryRequestDispose and read by ToString. ThrowIfDisposed looks
		/// at _disposeCompletion instead, so the object counts as disposed only after
		/// CompleteDispose.
		/// </summary>
		protected readonly AtomicFlag _disposeRequested;

		protected readonly AtomicFlag _closed;

		protected readonly CompletionSource<object> _disposeCompletion;

		protected readonly AtomicFlag _shutdownRequested;

		protected ChannelStateBase()
		{
			this._startCalled = new AtomicFlag();
			this._started = new AtomicFlag();
			this._disposeRequested = new AtomicFlag();
			this._closed = new AtomicFlag();
			this._shutdownRequested = new AtomicFlag();
			this._disposeCompletion = new CompletionSource<object>();
			this.ShutdownCompletion = new CompletionSource<int>();
			this.ReceiveAllowed = this.SendAllowed = false;
			this.ChannelException = Optional<Exception>.None;
		}

		public bool ReceiveAllowed { get; set; }

		public bool SendAllowed { get; set; }

		public bool IsSendChannelBroken { get; private set; }

		public Task DisposeTask => this._disposeCompletion.Task;

		public bool WasStartCalled => this._startCalled.IsSet;

		public Task ShutdownTask => this.ShutdownCompletion.Task;

		public CompletionSource<int> ShutdownCompletion { get; private set; }

		public Optional<Exception> ChannelException { get; set; }

		public bool IsShutdownRequested => this._shutdownRequested.IsSet;

		public bool TryStart()
		{
			// The && short-circuits, so once _startCalled is set a later call returns false
			// without touching _started. The first call returns true and enables both directions;
			// a second call returns false and changes nothing.
			bool started = this._startCalled.TrySet() && this._started.TrySet();
			if (started)
			{
				this.ReceiveAllowed = this.SendAllowed = true;
			}

			return started;
		}

		public void StopSending(Exception error = null)
		{
			if (error != null)
			{
				// The first recorded error wins. StopSending(e1) followed by StopSending(e2)
				// leaves ChannelException as e1, though both calls mark the send side broken.
				if (this.ChannelException.IsNone)
				{
					this.ChannelException = (Optional<Exception>)error;
				}

				this.IsSendChannelBroken = true;
			}

			// This also runs for a null error, so StopSending(null) disables sending without
			// marking the send channel broken.
			this.SendAllowed = false;
		}

		public void StopReceiving()
		{
			this.ReceiveAllowed = false;
		}

		public bool TryClose()
		{
			bool closed = this._closed.TrySet();
			if (closed)
			{
				this.SendAllowed = this.ReceiveAllowed = false;
			}

			return closed;
		}

		public bool TryRequestShutdown()
		{
			return this._shutdownRequested.TrySet();
		}

		public void StopSendingAndReceiving()
		{
			this.StopSending(null);
			this.StopReceiving();
		}

		public bool TryRequestDispose()
		{
			return this._disposeRequested.TrySet();
		}

		public void ThrowIfDisposed<TObject>()
		{
			// The check is whether the dispose task has completed, not whether disposal was
			// requested. TObject only supplies the type name for the exception.
			if (this._disposeCompletion.Task.IsCompleted)
			{
				throw new ObjectDisposedException(typeof(TObject).FullName);
			}
		}

		public void ThrowIfDisposed<TObject>(string message)
		{
			if (this._disposeCompletion.Task.IsCompleted)
			{
				throw new ObjectDisposedException(typeof(TObject).FullName, message);
			}
		}

		/// <summary>
		/// wrapException receives the InvalidOperationException, and whatever it returns is what
		/// gets thrown. Each caller can therefore pick its own exception type.
		/// </summary>
		public void EnsureSendAllowed(Func<Exception, Exception> wrapException)
		{
			if (!this.SendAllowed)
			{
				throw wrapException(new InvalidOperationException(SendChannelInvalidMessage));
			}
		}

		public void EnsureReceiveAllowed(Func<Exception, Exception> wrapException)
		{
			if (!this.ReceiveAllowed)
			{
				throw wrapException(new InvalidOperationException(ReceiveChannelInvalidMessage));
			}
		}

		public void EnsureStarted(Func<Exception, Exception> wrapException)
		{
			if (!this._started.IsSet)
			{
				throw wrapException(new InvalidOperationException(NotStartedMessage));
			}
		}

		public void CompleteDispose()
		{
			this._disposeCompletion.TrySetResult(null);
		}

		public void CompleteShutdown()
		{
			// Sending is disabled before the shutdown task completes, so code that continues after
			// ShutdownTask already sees SendAllowed as false.
			this.StopSending(null);
			this.ShutdownCompletion.TrySetResult(0);
		}

		public override string ToString()
		{
			return StringHelper.FormatInvariant(
				"WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}",
				new object[]
				{
					this.WasStartCalled,
					this.ReceiveAllowed,
					this.SendAllowed,
					this.IsSendChannelBroken,
					this.ChannelException,
					this.DisposeTask.IsCompleted,
					this._disposeRequested.IsSet,
					this.ShutdownTask.IsCompleted,
					this.IsShutdownRequested,
				});
		}
	}
}
