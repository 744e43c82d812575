using System;

namespace swhhl
{
	/// <summary>
	/// Provides a base class for network channels.
	/// </summary>
	internal abstract class ChannelStateBase
	{
		/// <summary>
		/// Indicates whether receiving is allowed.
		/// </summary>
		private bool receiveAllowed;

		/// <summary>
		/// Indicates whether sending is allowed.
		/// </summary>
		private bool sendAllowed;

		/// <summary>
		/// Indicates whether the send channel is broken.
		/// </summary>
		private bool sendChannelBroken;

		/// <summary>
		/// Completion source signalled when the channel has been shut down.
		/// </summary>
		private kdkur<int> shutdownCompletion;

		/// <summary>
		/// The exception that caused the channel to be broken.
		/// </summary>
		private vmlce<Exception> channelException;

		/// <summary>
		/// Exception texts shared by the checks below; callers see them through the exception
		/// returned by the wrapException delegate.
		/// </summary>
		public const string SendNotAllowedMessage = "Could not send data. (Send) channel is invalid/disposed.";
		public const string ReceiveNotAllowedMessage = "Could not receive data. (Receive) channel is invalid/disposed.";
		public const string NotStartedMessage = "The channel is not started. Call method Start first.";


		/// <summary>
		/// Each flag is written only through its hfqmj call and read through lwrtd, so these are
		/// reference fields fixed at construction.
		/// </summary>
		protected readonly uxcgt startCalledFlag, startedFlag, disposeRequestedFlag, disposedFlag;
		protected readonly kdkur<object> disposeCompletion;
		protected readonly uxcgt shutdownRequestedFlag;


		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelStateBase" /> class.
		/// </summary>
		protected ChannelStateBase()
		{
			startCalledFlag = new uxcgt();
			startedFlag = new uxcgt();
			disposeRequestedFlag = new uxcgt();
			disposedFlag = new uxcgt();
			shutdownRequestedFlag = new uxcgt();
			disposeCompletion = new kdkur<object>();
			// Set through the private setter; ShutdownCompletion is never replaced after
			// construction.
			ShutdownCompletion = new kdkur<int>();

			// Both directions start closed; only MarkStarted opens them.
			ReceiveAllowed = SendAllowed = false;
			// Starts as vmlce<Exception>.dsfjo, so ToString and callers see that value until
			// InvalidateSend records an exception.
			ChannelException = vmlce<Exception>.dsfjo;

		}

		/// <summary>
		/// Gets a value indicating whether receiving is allowed.
		/// </summary>
		/// <value>
		/// <c>true</c> if receiving is allowed; otherwise, <c>false</c>.
		/// </value>
		public bool ReceiveAllowed
		{
			get { return receiveAllowed; }
			set { receiveAllowed = value; }
		}

		/// <summary>
		/// Gets a value indicating whether sending is allowed.
		/// </summary>
		/// <value>
		/// <c>true</c> if sending is allowed; otherwise, <c>false</c>.
		/// </value>
		public bool SendAllowed
		{
			get { return sendAllowed; }
			set { sendAllowed = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the send channel is broken.
		/// </summary>
		/// <value>
		/// <c>true</c> if the send channel is broken; otherwise, <c>false</c>.
		/// </value>
		public bool IsSendChannelBroken
		{
			get
			{
				return sendChannelBroken;
			}

			private set
			{
				sendChannelBroken = value;
			}
		}

		/// <summary>
		/// Gets a task completed after the channel was disposed.
		/// </summary>
		public smsua DisposeTask
		{
			// Completes only in CompleteDispose, not in MarkDisposed, so ThrowIfDisposed does not
			// fire between the two calls.
			get { return disposeCompletion.vbeyf; }
		}

		/// <summary>
		/// Gets whether the channel was started.
		/// </summary>
		public bool WasStartCalled
		{
			get { return this.startCalledFlag.lwrtd; }
		}

		/// <summary>
		/// Gets a task completed after the shutdown request has been sent (not received).
		/// </summary>
		public smsua ShutdownTask
		{
			// Completes only in CompleteShutdown, which clears SendAllowed first.
			get { return ShutdownCompletion.vbeyf; }
		}

		/// <summary>
		/// Gets the completion source signalled on shutdown.
		/// </summary>
		public kdkur<int> ShutdownCompletion
		{
			get
			{
				return shutdownCompletion;
			}

			private set
			{
				shutdownCompletion = value;
			}
		}

		/// <summary>
		/// Gets the exception that caused the channel to be broken.
		/// </summary>
		/// <value>The channel exception.</value>
		public vmlce<Exception> ChannelException
		{
			get
			{
				return channelException;
			}

			set
			{
				channelException = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether shutdown was requested.
		/// </summary>
		public bool IsShutdownRequested
		{
			get { return shutdownRequestedFlag.lwrtd; }
		}

		/// <summary>
		/// Marks this channel as started and enables all asynchronous operations.
		/// </summary>
		public bool MarkStarted()
		{
			// Because && short-circuits, startedFlag.hfqmj is called only when
			// startCalledFlag.hfqmj returns true. Both directions open only when both calls return
			// true.
			bool started = startCalledFlag.hfqmj() && startedFlag.hfqmj();
			if (started)
			{
				ReceiveAllowed = SendAllowed = true;
			}

			return started;
		}

		/// <summary>
		/// Disables sending and marks this channel as broken when an exception was thrown while sending data.
		/// </summary>
		/// <param name="e">The communication exception (<c>null</c> for an intentional disconnect).</param>
		public void InvalidateSend(Exception e = null)
		{
			// A null exception means an intentional close: sending is disabled, but
			// IsSendChannelBroken and ChannelException are left as they were.
			if (e != null)
			{
				// The exception is stored only while ChannelException.soxyx is true.
				// IsSendChannelBroken is set either way.
				if (ChannelException.soxyx)
				{
					ChannelException = e;
				}

				IsSendChannelBroken = true;
			}

			// Cleared in every case, with or without an exception.
			SendAllowed = false;
		}

		/// <summary>
		/// Disables receiving of data.
		/// </summary>
		public void InvalidateReceive()
		{
			ReceiveAllowed = false;
		}

		/// <summary>
		/// Marks this channel as disposed and disables all asynchronous operations.
		/// </summary>
		public bool MarkDisposed()
		{
			// Send and receive are closed only when hfqmj returns true. DisposeTask is still
			// pending until CompleteDispose is called.
			bool disposed = disposedFlag.hfqmj();
			if (disposed)
			{
				SendAllowed = ReceiveAllowed = false;
			}

			return disposed;
		}

		/// <summary>
		/// Marks that shutdown of this channel was requested.
		/// </summary>
		public bool MarkShutdownRequested()
		{
			return shutdownRequestedFlag.hfqmj();
		}

		/// <summary>
		/// Disables both sending and receiving of data.
		/// </summary>
		public void Invalidate()
		{
			// Passes no exception, so the channel is not marked broken.
			InvalidateSend();
			InvalidateReceive();
		}

		/// <summary>
		/// Marks that disposal of this channel was requested.
		/// </summary>
		public bool MarkDisposeRequested()
		{
			return disposeRequestedFlag.hfqmj();
		}

		/// <summary>
		/// Checks if the channel is disposed.
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">Thrown if the channel is already disposed.</exception>
		public void ThrowIfDisposed<TObject>()
		{
			// Tests the dispose task rather than disposedFlag, so a channel counts as disposed
			// only after CompleteDispose.
			if (DisposeTask.IsCompleted)
			{
				throw new ObjectDisposedException(typeof(TObject).FullName);
			}
		}

		/// <summary>
		/// Checks if the channel is disposed.
		/// </summary>
		/// <exception cref="System.ObjectDisposedException">Thrown if the channel is already disposed.</exception>
		public void ThrowIfDisposed<TObject>(string message)
		{
			if (DisposeTask.IsCompleted)
			{
				throw new ObjectDisposedException(typeof(TObject).FullName, message);
			}
		}

		/// <summary>
		/// Checks if the sending of data is allowed.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">Thrown if it is not allowed to send data means that the channel is invalidated.</exception>
		public void CheckSendAllowed(kgbsq<Exception, Exception> wrapException)
		{
			if (!SendAllowed)
			{
				// The delegate's return value is thrown. A null return makes the throw raise
				// NullReferenceException instead.
				throw wrapException(new InvalidOperationException(SendNotAllowedMessage));
			}
		}

		/// <summary>
		/// Checks if the receiving of data is allowed.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">Thrown if it is not allowed to receive data means that the channel is invalidated.</exception>
		public void CheckReceiveAllowed(kgbsq<Exception, Exception> wrapException)
		{
			if (!ReceiveAllowed)
			{
				throw wrapException(new InvalidOperationException(ReceiveNotAllowedMessage));
			}
		}

		/// <summary>
		/// Checks if the  channel is started
		/// </summary>
		public void CheckStarted(kgbsq<Exception, Exception> wrapException)
		{
			// Tests startedFlag, not startCalledFlag, so the channel counts as started only after
			// MarkStarted has set both flags.
			if (!startedFlag.lwrtd)
			{
				throw wrapException(new InvalidOperationException(NotStartedMessage));
			}
		}

		/// <summary>
		/// Marks channel as disposed.
		/// </summary>
		public void CompleteDispose()
		{
			disposeCompletion.blylm(null);
		}

		/// <summary>
		/// Marks this channel as shut down.
		/// </summary>
		public void CompleteShutdown()
		{
			// Sending is closed before the task completes, so continuations of ShutdownTask
			// already see SendAllowed as false.
			InvalidateSend();
			ShutdownCompletion.blylm(0);
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		public override string ToString()
		{
			// Reports flag states without changing them. Dispose and shutdown are shown both as
			// requested and as completed, because these can differ.
			return uaoox.nhiok("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", WasStartCalled, ReceiveAllowed, SendAllowed, IsSendChannelBroken, ChannelException, DisposeTask.IsCompleted, disposeRequestedFlag.lwrtd, ShutdownTask.IsCompleted, IsShutdownRequested);
		}
	}
}
