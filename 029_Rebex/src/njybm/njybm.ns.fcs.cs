/*
 * Keeps the lifecycle state of a channel. It records whether start, close, shutdown and dispose
 * were requested, whether sending and receiving are allowed, whether the send side broke, and a
 * stored channel error. Callers claim transitions with the Try methods and shut directions down
 * with the Disable and Complete methods. They guard operations with the Ensure and ThrowIfDisposed
 * checks, which throw when the state forbids the call.
 */
using System;
using System.Threading.Tasks;

namespace njybm {
	internal abstract class ChannelStateBase {
		protected readonly mcrpe startCalled;
		protected readonly mcrpe started;
		protected readonly mcrpe disposeRequested;
		protected readonly mcrpe closeRequested;
		protected readonly hpbyc<object> disposeCompletion;
		protected readonly mcrpe shutdownRequested;
		bool receiveAllowed;
		bool sendAllowed;
		bool sendChannelBroken;
		hpbyc<int> shutdownCompletion;
		zmsvz<Exception> channelException;
		/// <summary>
		/// The three bool flags start false and ChannelException starts as
		/// zmsvz&lt;Exception&gt;.ysypd, so sending and receiving stay off until TryStart succeeds.
		/// </summary>
		protected ChannelStateBase() {
			startCalled = new mcrpe();
			started = new mcrpe();
			disposeRequested = new mcrpe();
			closeRequested = new mcrpe();
			shutdownRequested = new mcrpe();
			disposeCompletion = new hpbyc<object>();
			ShutdownCompletion = new hpbyc<int>();
			ReceiveAllowed = SendAllowed = false;
			ChannelException = zmsvz<Exception>.ysypd;
		}
		public bool ReceiveAllowed {
			get {
				return receiveAllowed;
			}
			set {
				receiveAllowed = value;
			}
		}
		public bool SendAllowed {
			get {
				return sendAllowed;
			}
			set {
				sendAllowed = value;
			}
		}
		public bool IsSendChannelBroken {
			get {
				return sendChannelBroken;
			}
			private set {
				sendChannelBroken = value;
			}
		}
		public Task DisposeTask {
			get {
				return disposeCompletion.xzkje;
			}
		}
		public bool WasStartCalled {
			get {
				return startCalled.zdomq;
			}
		}
		public Task ShutdownTask {
			get {
				return ShutdownCompletion.xzkje;
			}
		}
		public hpbyc<int> ShutdownCompletion {
			get {
				return shutdownCompletion;
			}
			private set {
				shutdownCompletion = value;
			}
		}
		public zmsvz<Exception> ChannelException {
			get {
				return channelException;
			}
			set {
				channelException = value;
			}
		}
		public bool IsShutdownRequested {
			get {
				return shutdownRequested.zdomq;
			}
		}
		/// <summary>
		/// Both markers must report true, and &amp;&amp; skips started.fxxrl() when
		/// startCalled.fxxrl() is false; only then are sending and receiving both enabled.
		/// </summary>
		public bool TryStart() {
			bool n = startCalled.fxxrl() && started.fxxrl();
			if (n) {
				ReceiveAllowed = SendAllowed = true;
			}
			return n;
		}
		public const string SendChannelInvalidMessage = "Could not send data. (Send) channel is invalid/disposed.";
		/// <summary>
		/// An error marks the send side broken, and it is kept in ChannelException only when
		/// ChannelException.lhzly holds. Without an error, only SendAllowed is cleared.
		/// </summary>
		public void DisableSend(Exception error = null) {
			if (error != null) {
				if (ChannelException.lhzly) {
					ChannelException = error;
				}
				IsSendChannelBroken = true;
			}
			SendAllowed = false;
		}
		public const string ReceiveChannelInvalidMessage = "Could not receive data. (Receive) channel is invalid/disposed.";
		public void DisableReceive() {
			ReceiveAllowed = false;
		}
		/// <summary>
		/// Turns off both directions only when closeRequested.fxxrl() returns true; otherwise the
		/// flags stay as they were.
		/// </summary>
		public bool TryClose() {
			bool n = closeRequested.fxxrl();
			if (n) {
				SendAllowed = ReceiveAllowed = false;
			}
			return n;
		}
		public bool TryRequestShutdown() {
			return shutdownRequested.fxxrl();
		}
		/// <summary>
		/// Passes no error, so IsSendChannelBroken and ChannelException are left unchanged.
		/// </summary>
		public void DisableSendAndReceive() {
			DisableSend();
			DisableReceive();
		}
		public bool TryRequestDispose() {
			return disposeRequested.fxxrl();
		}
		/// <summary>
		/// Disposal counts only once the dispose task has completed, not when TryRequestDispose is
		/// called, so calls made between the request and CompleteDispose still pass.
		/// </summary>
		public void ThrowIfDisposed<TObject>() {
			if (disposeCompletion.xzkje.IsCompleted) {
				throw new ObjectDisposedException(typeof(TObject).FullName);
			}
		}
		public void ThrowIfDisposed<TObject>(string message) {
			if (disposeCompletion.xzkje.IsCompleted) {
				throw new ObjectDisposedException(typeof(TObject).FullName, message);
			}
		}
		public const string NotStartedMessage = "The channel is not started. Call method Start first.";
		/// <summary>
		/// wrapException lets the caller turn the InvalidOperationException into its own exception
		/// type. It must return an exception, because throwing null raises a NullReferenceException
		/// instead.
		/// </summary>
		public void EnsureSendAllowed(Func<Exception, Exception> wrapException) {
			if (!SendAllowed) {
				throw wrapException(new InvalidOperationException(SendChannelInvalidMessage));
			}
		}
		public void EnsureReceiveAllowed(Func<Exception, Exception> wrapException) {
			if (!ReceiveAllowed) {
				throw wrapException(new InvalidOperationException(ReceiveChannelInvalidMessage));
			}
		}
		/// <summary>
		/// Tests the started marker rather than startCalled.
		/// </summary>
		public void EnsureStarted(Func<Exception, Exception> wrapException) {
			if (!started.zdomq) {
				throw wrapException(new InvalidOperationException(NotStartedMessage));
			}
		}
		public void CompleteDispose() {
			disposeCompletion.jnfbj(null);
		}
		/// <summary>
		/// Clears SendAllowed before ShutdownCompletion.jnfbj(0) runs, so the flag is already off
		/// by then; receiving is not touched.
		/// </summary>
		public void CompleteShutdown() {
			DisableSend();
			ShutdownCompletion.jnfbj(0);
		}
		/// <summary>
		/// Lists every flag and task state for diagnostics.
		/// </summary>
		public override string ToString() {
			return fmzhn.onzsx("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", WasStartCalled, ReceiveAllowed, SendAllowed, IsSendChannelBroken, ChannelException, DisposeTask.IsCompleted, disposeRequested.zdomq, ShutdownTask.IsCompleted, IsShutdownRequested);
		}
	}
}
