using System;
using System.Threading.Tasks;
namespace ojdnq
{
	//================================================================================================
	// Base class for all channel types. It implements methods that helps to maintain state of channel isntances - membervariables.
	// Take into account that the whole state machine of the class is not complex enough to fully re/act during concurrent manipulation
	// of its methods - you should only expect proper behviour when it is manipulated by its methods in their internal/intended order. 
	// You must take care of this behaviour yourselft when extending the class functionality.
	//================================================================================================
	internal abstract class ChannelBase
	{
		public const string SendNotAllowedMessage = "Could not send data. (Send) channel is invalid/disposed.";
		public const string ReceiveNotAllowedMessage = "Could not receive data. (Receive) channel is invalid/disposed.";
		public const string NotStartedMessage = "The channel is not started. Call method Start first.";
		//--- protected fields -------------------------------------------------
		// signalization of data transfers
		protected readonly Locker startLock;
		protected readonly Locker transferLock;
		// signalization of multiple calls to Dispose
		protected readonly Locker disposeLock;
		// signalization of multiple calls to Shutdown
		protected readonly Locker shutdownLock;
		// complete task when channel was disposed
		protected readonly ObjectTaskCompletionSource<object> disposeCompletion;
		protected readonly Locker shutdownRequestLock;
		//--- private fields ------------------------------------------------
		private bool receiveAllowed;
		private bool sendAllowed;
		private bool sendChannelBroken;
		private ObjectTaskCompletionSource<int> shutdownCompletion;
		private DefaultableValue<Exception> channelException;
		//--- initialization --------------------------------------------
		//----------------------------------------------
		//----------------------------------------------
		protected ChannelBase()
		//----------------------------------------------
		//----------------------------------------------
		{
			startLock = new();
			transferLock = new();
			disposeLock = new();
			shutdownLock = new();
			shutdownRequestLock = new();
			disposeCompletion = new();
			ShutdownCompletion = new();
			ReceiveAllowed = SendAllowed = false;
			ChannelException = DefaultableValue<Exception>.Default;
		}
		//--- public properties -------------------------------------------------
		/// <summary>
		/// Gets or sets a value indicating whether data transfers from the remote party are allowed; otherwise, <c>false</c>.
		/// </summary>
		public bool ReceiveAllowed { get { return receiveAllowed; } set { receiveAllowed = value; } }
		/// <summary>
		/// Gets or sets a value indicating whether data transfers to the remote party are allowed; otherwise, <c>false</c>.
		/// </summary>
		public bool SendAllowed { get { return sendAllowed; } set { sendAllowed = value; } }
		// Is Send Channel Broken?
		public bool IsSendChannelBroken { get { return sendChannelBroken; } private set { sendChannelBroken = value; } }
		// Dispose cancellation task
		public Task DisposeTask { get { return disposeCompletion.Task; } }
		// Is Start called?
		public bool WasStartCalled { get { return startLock.LockTaken; } }
		// Shutdown task
		public Task ShutdownTask { get { return ShutdownCompletion.Task; } }
		// shutdown receive task
		public ObjectTaskCompletionSource<int> ShutdownCompletion { get { return shutdownCompletion; } private set { shutdownCompletion = value; } }
		// Closing exception - when set, it represents the reason why the connection was closed - either disconnnected due to error or receiver shutdown
		public DefaultableValue<Exception> ChannelException { get { return channelException; } set { channelException = value; } }
		// Is Shutdown requested?
		public bool IsShutdownRequested { get { return shutdownRequestLock.LockTaken; } }
		//----------------------------------------------
		//----------------------------------------------
		public bool TryStart()
		//----------------------------------------------
		//----------------------------------------------
		{
			// Start succeeds only when both locks are newly taken; && skips transferLock if
			// startLock was already held, so a second call returns false and leaves the flags
			// unchanged.
			bool started = startLock.TryLock() && transferLock.TryLock();
			if (started)
				ReceiveAllowed = SendAllowed = true;
			return started;
		}

		//----------------------------------------------
		//----------------------------------------------
		public void DisallowSend(Exception exception = null)
		//----------------------------------------------
		//----------------------------------------------
		{
			// A null exception marks a plain close; only a non-null exception marks the send side
			// broken.
			if (exception is not null)
			{
				// First error wins: a later failure never overwrites the reason already recorded
				// for closing.
				if (ChannelException.IsDefault)
					ChannelException = exception;
				IsSendChannelBroken = true;
			}
			// Cleared whether or not an exception is given, so a repeated call only lowers the
			// flag again.
			SendAllowed = false;
		}

		//----------------------------------------------
		//----------------------------------------------
		public void DisallowReceive()
		//----------------------------------------------
		//----------------------------------------------
		{
			ReceiveAllowed = false;
		}

		//----------------------------------------------
		//----------------------------------------------
		public bool TryShutdown()
		//----------------------------------------------
		//----------------------------------------------
		{
			// Only the first caller gets true and closes both directions; later calls leave state
			// untouched.
			bool shutdown = shutdownLock.TryLock();
			if (shutdown)
				SendAllowed = ReceiveAllowed = false;
			return shutdown;
		}

		//----------------------------------------------
		//----------------------------------------------
		public bool TryRequestShutdown()
		//----------------------------------------------
		//----------------------------------------------
		{
			// Records only that a shutdown was asked for; unlike TryShutdown it does not change
			// transfer permissions.
			return shutdownRequestLock.TryLock();
		}

		//----------------------------------------------
		//----------------------------------------------
		public void DisallowTransfers()
		//----------------------------------------------
		//----------------------------------------------
		{
			// Called without an exception, so it neither sets ChannelException nor marks the send
			// side broken.
			DisallowSend();
			DisallowReceive();
		}

		//----------------------------------------------
		//----------------------------------------------
		public bool TryDispose()
		//----------------------------------------------
		//----------------------------------------------
		{
			// Guards against running disposal twice; DisposeTask completes only when SetDisposed
			// is called, so checks using it see the object as live until then.
			return disposeLock.TryLock();
		}

		//----------------------------------------------
		//----------------------------------------------
		public void ThrowIfDisposed<TObject>()
		//----------------------------------------------
		//----------------------------------------------
		{
			// Disposal is judged by the completion task, not by disposeLock, so the window between
			// TryDispose and SetDisposed still passes this check.
			if (DisposeTask.IsCompleted == true)
				throw new ObjectDisposedException(typeof(TObject).FullName);
		}

		//----------------------------------------------
		//----------------------------------------------
		public void ThrowIfDisposed<TObject>(string message)
		//----------------------------------------------
		//----------------------------------------------
		{
			if (DisposeTask.IsCompleted == true)
				throw new ObjectDisposedException(typeof(TObject).FullName, message);
		}

		//----------------------------------------------
		//----------------------------------------------
		public void ThrowIfSendNotAllowed(Func<Exception, Exception> wrapException)
		//----------------------------------------------
		//----------------------------------------------
		{
			// The caller's wrapper decides the thrown exception type; it receives an
			// InvalidOperationException carrying SendNotAllowedMessage.
			if (SendAllowed == false)
				throw wrapException(new InvalidOperationException(SendNotAllowedMessage));
		}

		//----------------------------------------------
		//----------------------------------------------
		public void ThrowIfReceiveNotAllowed(Func<Exception, Exception> wrapException)
		//----------------------------------------------
		//----------------------------------------------
		{
			if (ReceiveAllowed == false)
				throw wrapException(new InvalidOperationException(ReceiveNotAllowedMessage));
		}

		//----------------------------------------------
		//----------------------------------------------
		public void ThrowIfNotStarted(Func<Exception, Exception> wrapException)
		//----------------------------------------------
		//----------------------------------------------
		{
			// Checks transferLock rather than startLock, since TryStart can take startLock and
			// still fail on transferLock.
			if (transferLock.LockTaken == false)
				throw wrapException(new InvalidOperationException(NotStartedMessage));
		}

		//----------------------------------------------
		//----------------------------------------------
		public void SetDisposed()
		//----------------------------------------------
		//----------------------------------------------
		{
			// TrySetResult tolerates repeated calls; only the first completes DisposeTask.
			disposeCompletion.TrySetResult(null);
		}

		//----------------------------------------------
		//----------------------------------------------
		public void SetShutdown()
		//----------------------------------------------
		//----------------------------------------------
		{
			// Only sending is closed here; receiving stays allowed so data still arriving from the
			// peer can be read.
			DisallowSend();
			// The result value 0 carries no meaning; only completion of ShutdownTask matters.
			ShutdownCompletion.TrySetResult(0);
		}

		//----------------------------------------------
		//----------------------------------------------
		public override string ToString()
		//----------------------------------------------
		//----------------------------------------------
		{
			return string.Format("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", WasStartCalled, ReceiveAllowed, SendAllowed, IsSendChannelBroken, ChannelException, DisposeTask.IsCompleted, disposeLock.LockTaken, ShutdownTask.IsCompleted, IsShutdownRequested);
		}
	}
}
