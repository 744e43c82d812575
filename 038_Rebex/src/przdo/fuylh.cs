using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace przdo
{
	/// <summary>
	/// Provides a <see cref="SynchronizationContext" /> that is suitable for TAP implementation.
	/// </summary>
	internal class fuylh : SynchronizationContext, IDisposable
	{
		private const int AlreadyCreatedErrorId = 0;

		/// <summary>
		/// Error message when same thread attempts to invoke more than one instance of the <see cref="fuylh" />.
		/// </summary>
		private const string AlreadyCreatedError = "LegacyEventConventionInTapSynchronizationContext for thread '{0}' already created.";

		private const int UnexpectedThreadErrorId = 1;

		/// <summary>
		/// Error message when callback is invoked on wrong thread.
		/// </summary>
		private const string UnexpectedThreadError = "Detected unexpected thread (#Id = {0}). Callbacks should run on thread with id '{1}', which created this instance.";

		/// <summary>
		/// Default synchronization context.
		/// </summary>
		private readonly SynchronizationContext originalContext;

		/// <summary>
		/// ID of the thread which created this instance.
		/// </summary>
		private readonly int threadId;

		/// <summary>
		/// Callback queue. Only when <see cref="uqvdw" /> is used.
		/// </summary>
		private readonly BlockingCollection<ehsog> queue;

		/// <summary>
		/// Number of operations in flight.
		/// </summary>
		private int operationCount;

		/// <summary>
		/// Counter of operations.
		/// </summary>
		private readonly tcqzp<fuylh> counter;

		/// <summary>
		/// A flag indicating whether this instance has been disposed of.
		/// </summary>
		private bool disposed;

		private bool runsQueue;
		private bool completed;

		/// <summary>
		/// Initializes a new instance of the <see cref="fuylh" /> class.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// An instance for the current thread already exists.
		/// </exception>
		private fuylh(bool withQueue)
		{
			this.oxjvm = withQueue;

			this.originalContext = Current;
			this.threadId = Thread.CurrentThread.ManagedThreadId;
			this.operationCount = 0;

			this.queue = withQueue ? new BlockingCollection<ehsog>() : null;

			// Only one instance is allowed per thread. Registration happens before the counter is
			// created, so a failure leaves no counter behind.
			if (!instances.TryAdd(this.threadId, this))
			{
				throw new InvalidOperationException(roihn.ihwnc(bg.ck(16631), this.threadId));
			}

			// The counter starts at 1, which accounts for the creator's own use.
			this.counter = new tcqzp<fuylh>(1, this);
			this.ylcpk = false;
			this.disposed = false;
		}

		/// <summary>
		/// Gets an enumerable collection of all existing instances.
		/// </summary>
		/// <returns>
		/// <see cref="IEnumerable{T}" /> of <see cref="fuylh" />, where T is:
		/// <list type="bullet">
		/// <item><term>ID of thread on which the <see cref="fuylh" /> was created.</term><description><c>int</c></description></item>
		/// <item><term>The instance.</term><description><see cref="fuylh" /></description></item>
		/// </list>
		/// </returns>
		public static IDictionary<int, fuylh> nmrtl
		{
			get
			{
				return instances;
			}
		}

		/// <summary>
		/// Creates a version of <see cref="fuylh" /> which queues all
		/// callbacks to a queue.
		/// </summary>
		public static fuylh uqvdw()
		{
			return new fuylh(true);
		}

		/// <summary>
		/// Creates a version of <see cref="fuylh" /> which occupies
		/// the current thread when dispatching messages.
		/// </summary>
		public static fuylh pbufd()
		{
			return new fuylh(false);
		}

		/// <summary>
		/// If an instance of <see cref="fuylh" /> exists for the current thread,
		/// returns that instance. Otherwise, creates new instance of <see cref="fuylh" />
		/// with an event queue and returns it.
		/// </summary>
		public static fuylh aepzr()
		{
			// Returns the thread's existing instance whatever its queue mode, so the queue mode
			// passed by the caller only applies when a new instance is created.
			var existing = vtrzb.yfqfe(instances, Thread.CurrentThread.ManagedThreadId);
			if (!existing.wopni)
			{
				return new fuylh(true);
			}
			return existing.zqxrh();
		}

		/// <summary>
		/// If an instance of <see cref="fuylh" /> exists for the current thread,
		/// returns that instance. Otherwise, creates new instance of <see cref="fuylh" />
		/// without an event queue and returns it.
		/// </summary>
		public static fuylh subzo()
		{
			var existing = vtrzb.yfqfe(instances, Thread.CurrentThread.ManagedThreadId);
			if (!existing.wopni)
			{
				return new fuylh(false);
			}
			return existing.zqxrh();
		}

		/// <summary>
		/// Creates an internal marker of in-flight operation.
		/// If an instance does not exist on current thread, one with an event queue is created.
		/// Otherwise, the existing instance's <see cref="umyez" /> counter is incremented.
		/// On dispose of result object, <see cref="cmdal" /> is called.
		/// </summary>
		/// <returns>
		/// Marker object of the in-flight operation.
		/// </returns>
		public static kgkmv ccagr()
		{
			var existing = vtrzb.yfqfe(instances, Thread.CurrentThread.ManagedThreadId);
			if (existing.ufeas)
			{
				// A new instance is already counted at 1, so only an existing instance is
				// incremented.
				return new kgkmv(uqvdw(), true);
			}
			var context = existing.zqxrh();
			context.zdsxk();
			return new kgkmv(context, true);
		}

		/// <summary>
		/// Creates an internal marker of in-flight operation.
		/// If an instance does not exist on current thread, one without an event queue is created.
		/// Otherwise, the existing instance's <see cref="umyez" /> counter is incremented.
		/// On dispose of result object, <see cref="cmdal" /> is called.
		/// </summary>
		/// <returns>
		/// Marker object of the in-flight operation.
		/// </returns>
		public static kgkmv vmwwj()
		{
			var existing = vtrzb.yfqfe(instances, Thread.CurrentThread.ManagedThreadId);
			if (existing.ufeas)
			{
				return new kgkmv(pbufd(), false);
			}
			var context = existing.zqxrh();
			context.zdsxk();
			return new kgkmv(context, false);
		}

		/// <summary>
		/// Gets a flag indicating whether this instance runs the queue.
		/// </summary>
		public bool oxjvm
		{
			get { return this.runsQueue; }
			private set { this.runsQueue = value; }
		}

		/// <summary>
		/// Gets a flag indicating whether there are no more operations.
		/// </summary>
		public bool ylcpk
		{
			get { return this.completed; }
			private set { this.completed = value; }
		}

		/// <summary>
		/// Gets a current number of operations.
		/// </summary>
		public int umyez
		{
			get
			{
				return this.counter.whggx;
			}
		}

		/// <summary>
		/// Increments <see cref="umyez" /> by one and returns previous state.
		/// </summary>
		/// <exception cref="ObjectDisposedException">The instance is disposed.</exception>
		public int zdsxk()
		{
			this.ThrowIfDisposed();
			return this.counter.emrfe();
		}

		/// <summary>
		/// Decrements <see cref="umyez" /> by one and returns previous state.
		/// </summary>
		/// <exception cref="ObjectDisposedException">The instance is disposed.</exception>
		public int cmdal()
		{
			this.ThrowIfDisposed();
			return this.counter.xqpfn();
		}

		/// <summary>
		/// When overridden in a derived class, dispatches an asynchronous message to a synchronization context.
		/// </summary>
		/// <param name="d">The <see cref="SendOrPostCallback"/> delegate to call.</param>
		/// <param name="state">The object passed to the delegate.</param>
		public override void Post(SendOrPostCallback d, object state)
		{
			this.ThrowIfDisposed();

			if (d == null)
			{
				throw new ArgumentNullException(bg.ck(16554));
			}

			if (!this.TryDispatch(d, state))
			{
				if (this.originalContext != null)
				{
					this.originalContext.Post(d, state);
				}
				else
				{
					// With no queue and no original context, the callback is handed to bakru
					// instead of running inline.
					bakru.zuqzp(rlpyr.gdtkz(new Action<object>(value => d(value)), state));
				}
			}
		}

		/// <summary>
		/// When overridden in a derived class, dispatches a synchronous message to a synchronization context.
		/// </summary>
		/// <param name="d">The <see cref="SendOrPostCallback"/> delegate to call.</param>
		/// <param name="state">The object passed to the delegate.</param>
		public override void Send(SendOrPostCallback d, object state)
		{
			this.ThrowIfDisposed();

			if (d == null)
			{
				throw new ArgumentNullException(bg.ck(16554));
			}

			if (!this.TryDispatch(d, state))
			{
				if (this.originalContext != null)
				{
					this.originalContext.Send(d, state);
				}
				else
				{
					d(state);
				}
			}
		}

		/// <summary>
		/// Marks operation as started. Must be matched with <see cref="OperationCompleted" />, otherwise breaks
		/// the loop even if there are more messages in the queue.
		/// </summary>
		/// <remarks>
		/// It is ok to matching operations from different threads, e.g. <see cref="OperationStarted" />
		/// of thread A will break event loop thread that completes second operation on thread B.
		/// </remarks>
		/// <exception cref="ObjectDisposedException">The instance is disposed.</exception>
		public override void OperationStarted()
		{
			this.ThrowIfDisposed();
			Interlocked.Increment(ref this.operationCount);
		}

		/// <summary>
		/// Marks operation as completed. Must be matched with <see cref="OperationStarted" />, otherwise breaks
		/// the loop even if there are more messages in the queue.
		/// </summary>
		/// <remarks>
		/// It is ok to matching operations from different threads, e.g. <see cref="OperationStarted" />
		/// of thread A will break event loop thread that completes second operation on thread B.
		/// </remarks>
		/// <exception cref="ObjectDisposedException">The instance is disposed.</exception>
		public override void OperationCompleted()
		{
			this.ThrowIfDisposed();
			// The queue is closed only when the count returns exactly to zero. An unmatched
			// OperationCompleted drives it negative and the queue stays open.
			if (Interlocked.Decrement(ref this.operationCount) == 0)
			{
				// No more operations. There will be no more callbacks posted to this context,
				// no need to wait on this queue for more callbacks. Complete event loop
				// to unlock handling thread.
				if (this.queue != null)
				{
					this.queue.CompleteAdding();

					this.ylcpk = true;
				}
			}
		}

		/// <summary>
		/// Runs message queue on current thread. Current thread blocks until message queue is closed.
		/// Event queue is closed when its <see cref="OperationCompleted" /> operation marker goes to zero
		/// and there are no more callback messages in the queue.
		/// </summary>
		/// <exception cref="InvalidOperationException">Current thread is not same as the thread that is responsible for events.</exception>
		/// <remarks>
		/// This method can be called multiple times. When all messages are processed and the queue
		/// is marked as completed (<see cref="ylcpk" />), the message loop terminates.
		/// </remarks>
		public void hdrmm()
		{
			if (!this.IsOwnerThread())
			{
				throw new InvalidOperationException(roihn.ozcij(bg.ck(16552), Thread.CurrentThread.ManagedThreadId, this.threadId));
			}

			// Ends only after CompleteAdding has been called and the remaining messages are
			// drained. Items added after CompleteAdding throw in Add.
			foreach (var message in this.queue.GetConsumingEnumerable())
			{
				message.yhdpx();
			}
		}

		/// <summary>
		/// Creates a copy of synchronization context. This is simple.
		/// </summary>
		public override SynchronizationContext CreateCopy()
		{
			// Every copy is this same instance, so all posts share one queue and one owner thread.
			return this;
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing,
		/// or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Unregistering first lets the same thread create a new instance afterward.
			_ = instances.TryRemove(this.threadId, out _);

			if (this.queue != null) { this.queue.Dispose(); }

			this.disposed = true;
		}

		/// <summary>
		/// Throws an exception if the instance is disposed.
		/// </summary>
		/// <exception cref="ObjectDisposedException">The instance is disposed.</exception>
		private void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(bg.ck(16703));
			}
		}

		/// <summary>
		/// Posts or sends message to this <see cref="fuylh" />. Handles new thread condition.
		/// </summary>
		/// <param name="d">Callback.</param>
		/// <param name="state">Callback state.</param>
		/// <returns><c>true</c> when callback was handled by the synchronization context, <c>false</c> if it should be redirected to original context.</returns>
		private bool TryDispatch(SendOrPostCallback d, object state)
		{
			if (!this.oxjvm)
			{
				return false;
			}

			// On the owner thread the callback runs inline, even for Post, so the queue is never
			// waited on by its own consumer.
			if (this.IsOwnerThread())
			{
				// Send on the processing queue thread = invoke immediately.
				d(state);
				return true;
			}

			// Not on processing queue thread: post or send to the queue
			var message = new ehsog(d, state);
			this.queue.Add(message);

			// Waits for the queued message's result, so both Post and Send block until the owner
			// thread has run it.
			bakru.cxkkx(message.yrukk.vhnpo);
			return true;
		}

		/// <summary>
		/// Returns a flag indicating whether current thread is the same thread as <see cref="threadId" />.
		/// </summary>
		private bool IsOwnerThread()
		{
			return Thread.CurrentThread.ManagedThreadId == this.threadId;
		}

		/// <summary>
		/// Contains all instances of the <see cref="fuylh" />.
		/// </summary>
		private static readonly ConcurrentDictionary<int, fuylh> instances = new ConcurrentDictionary<int, fuylh>();

		/// <summary>
		/// An <see cref="IDisposable" /> that disposes instance of <see cref="fuylh" /> in a safe way.
		/// </summary>
		public class kgkmv : IDisposable
		{
			/// <summary>
			/// First value used to construct this instance.
			/// </summary>
			private readonly bool withQueue;
			/// <summary>
			/// Second value used to construct this instance.
			/// </summary>
			private fuylh context;

			/// <summary>
			/// Initializes a new instance of the <see cref="kgkmv" /> class.
			/// </summary>
			/// <exception cref="ArgumentNullException"><paramref name="context" /> is <see langword="null" />.</exception>
			/// <exception cref="ObjectDisposedException">The instance is disposed.</exception>
			public kgkmv(fuylh context, bool withQueue)
			{
				if (context == null)
				{
					throw new ArgumentNullException(bg.ck(16844));
				}

				this.withQueue = withQueue;
				this.bbqtf = context;

				this.bbqtf.OperationStarted();
			}

			/// <summary>
			/// Gets the instance that was used to construct this instance.
			/// </summary>
			public fuylh bbqtf
			{
				get { return this.context; }

				private set { this.context = value; }
			}

			/// <summary>
			/// Performs application-defined tasks associated with freeing, releasing,
			/// or resetting unmanaged resources.
			/// </summary>
			public void Dispose()
			{
				// Only an instance without a queue pairs OperationCompleted here. For a queued
				// instance OperationCompleted is not called here, so its queue stays open.
				if(!this.withQueue)
				{
					this.bbqtf.OperationCompleted();
				}

				this.bbqtf.cmdal();
			}
		}

		/// <summary>
		/// Result object for executed event.
		/// </summary>
		public struct ehsog
		{
			/// <summary>
			/// Event queued into the event queue.
			/// </summary>
			[xueel]
			private SendOrPostCallback callback;

			/// <summary>
			/// State passed to <see cref="callback" />.
			/// </summary>
			[xueel]
			private object callbackState;

			/// <summary>
			/// Result object for executed event.
			/// </summary>
			[xueel]
			public afmuv<euinp> yrukk;

			/// <summary>
			/// Initializes a new instance of the <see cref="ehsog" /> struct.
			/// </summary>
			public ehsog(SendOrPostCallback d, object state)
			{
				this.callback = d;
				this.callbackState = state;

				this.yrukk = new afmuv<euinp>();
			}

			/// <summary>
			/// Runs <see cref="callback" /> on the event queue thread.
			/// </summary>
			public void yhdpx()
			{
				try
				{
					this.callback(this.callbackState);
					// The result is set only after the callback returns, and an exception is
					// handed to the result instead of escaping the loop.
					this.yrukk.otmxh(euinp.rhdaw);
				}
				catch (Exception e)
				{
					this.yrukk.qnylq(e);
				}
			}
		}
	}
}
