/*
 * A queue that many producers fill and a single consumer awaits, with the queue object itself
 * serving as the awaiter. Dequeue stores a cancellation token through WithCancellation and awaits
 * this instance. IsCompleted reports whether items are waiting. OnCompleted either runs the
 * continuation at once or parks it in my_joinAction, and GetResult takes the front item or returns
 * an empty DequeueResult. A parked continuation is released by a later enqueue, by cancellation
 * through Invoke, or by Dispose; it runs inline or on the thread pool, as the settings choose.
 * Exceptions caught while releasing continuations are stored and rethrown, wrapped, by the next
 * GetResult.
 */
using hyohg = System.Threading.CancellationToken;
using spnbm = System.Threading.CancellationTokenRegistration;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace idwzl
{
	internal class AwaitableQueue<T0> : oqrqr<T0>, IDisposable, fseki
	{
		/// <summary>
		/// Message of the InvalidOperationException that GetResult throws around a stored
		/// exception.
		/// </summary>
		private const string LocalErrorMessage = "Awaiter operation failed.";

		private readonly QueueSettings _settings;
		
		/// <summary>
		/// Shared by all instances; it runs the Action passed as its state.
		/// </summary>
		private static readonly WaitCallback
			ours_waitCallback;

		/// <summary>
		/// Cancellation callback registered in OnCompleted; its state is the queue, which it hands
		/// to Invoke.
		/// </summary>
		private static readonly Action<object?>
			ours_invokeAction;

		/// <summary>
		/// Token for the current await only, written by WithCancellation and reset to None by
		/// GetResult.
		/// </summary>
		private hyohg
			mySo_context;
    
		/// <summary>
		/// The one parked continuation. Whichever of TryEnqueue, Invoke or Dispose takes it first
		/// clears it under the lock, so it is released once.
		/// </summary>
		private Action?
			my_joinAction;

		/// <summary>
		/// Registration made in OnCompleted and disposed in GetResult and Dispose, so a
		/// cancellation that comes after the await has ended does not call Invoke.
		/// </summary>
		private spnbm
			my_handle;

		private readonly Queue<T0>
			myQueue;

		private bool
			my_isDisposed = false;

		/// <summary>
		/// Set when scheduling or running a continuation throws; GetResult rethrows it inside an
		/// InvalidOperationException and then clears it.
		/// </summary>
		private Exception?
			my_exception = null;

		private readonly bool
			my_synchronousContinuations;

		public AwaitableQueue() : this(QueueSettings.Default)
		{ }

		public AwaitableQueue(QueueSettings settings)
		{				
			if (settings == null) {
				throw new ArgumentNullException(nameof(settings));
			}

			_settings = settings;
			my_synchronousContinuations = settings.AllowSynchronousContinuations;
			myQueue = new Queue<T0>();

			mySo_context = hyohg.None;
			my_joinAction = null;
			my_isDisposed = false;
			my_exception = null;
		}

		public void Enqueue(T0 item)
		{
			ThrowIfDisposed();
			TryEnqueue(item);
		}

		/// <summary>
		/// The item is enqueued synchronously before dwxsl.jtzzd is returned.
		/// </summary>
		public uasit EnqueueAsync(T0 item)
		{
			ThrowIfDisposed();
			TryEnqueue(item);

			return dwxsl.jtzzd;
		}

		/// <summary>
		/// Item throws when GetResult produced an empty result, which happens after cancellation,
		/// or after disposal when AutoValidate is off.
		/// </summary>
		public async uybxl<T0> Dequeue(hyohg context)
		{
			ThrowIfDisposed();
			var result = await WithCancellation(context);

			return result.Item;
		}

		public AwaitableQueue<T0> WithCancellation(hyohg context)
		{
			ThrowIfDisposed();

			// Dequeue sets the context before each await, and GetResult resets it to hyohg.None
			// afterwards, so the context covers a single await.
			lock (myQueue)
			{
				mySo_context = context;
			}

			return this;
		}

		public T0[] ToArray()
		{
			ThrowIfDisposed();
			
			lock (myQueue)
			{
				return myQueue.ToArray();
			}
		}

		public void Dispose()
		{
			if (my_isDisposed)
			{
				return;
			}
     
	        // The flag is set after the registration is disposed. A parked consumer is then
	        // resumed on the thread pool, and its GetResult sees the disposed state.
	        var handle = my_handle;

		    try
		    {
			    handle.Dispose();
		    }
		    catch (ObjectDisposedException)
		    {
		    }

		    my_isDisposed = true;

		    Action? cont;
		    lock (myQueue)
		    {
			    cont = my_joinAction;
			    my_joinAction = null;
		    }
		    if (cont != null)
		    {
			    ThreadPool.QueueUserWorkItem(ours_waitCallback, cont);
		    }
		}

		protected void ThrowIfDisposed()
		{
			if (!my_isDisposed)
			{
				return;
			}

			// The name appears in the message only when the settings were given a non-empty name.
			var message = _settings.UseSeparateName
				? $"ManyProducersSingleConsumerCollection (Id: '{_settings.Name}')"
				: "ManyProducersSingleConsumerCollection";

			throw new ObjectDisposedException(message);
		}

		private void TryEnqueue(T0 item)
		{
			TryEnqueue(this, item, true);
		}

		public AwaitableQueue<T0> GetAwaiter() => this;

		public Boolean IsCompleted
		{
			get
			{
				if (_settings.AutoValidate)
					ThrowIfDisposed();
				
				lock (myQueue) {
					return myQueue.Count > 0;
				}
			}
		}

		/// <summary>
		/// Checks run in this order: a stored exception wins over cancellation, and cancellation
		/// wins over queued items.
		/// </summary>
		public DequeueResult GetResult()
		{
			if (_settings.AutoValidate)
				ThrowIfDisposed();
			else if (my_isDisposed)
				return default(DequeueResult);

			try
			{
				lock (myQueue) 
				{
					if (my_exception is not null)
					{
						throw new InvalidOperationException(LocalErrorMessage, my_exception);
					}

					// When IsCancellationRequested is set, the waiter gets an empty result even if items are queued.
					if (mySo_context.IsCancellationRequested)
					{
						var succeedJob = default(DequeueResult);
						return succeedJob;
					}

					// The cast uses DequeueResult's implicit conversion, so the result is marked
					// as holding a value even when the item is default(T0).
					return (DequeueResult) HaveYetTo();
				}
			}
			finally
			{
				spnbm handle;
				lock (myQueue)
				{
					handle = my_handle;
					my_exception = null;
					mySo_context = hyohg.None;
				}
				handle.Dispose();
			}
		}
		
		public void OnCompleted(Action continuation)
		{
			if (_settings.AutoValidate)
				ThrowIfDisposed();
			else if (my_isDisposed)
			{
				continuation();
				return;
			}

			// An item may have arrived since IsCompleted was read; if so, the continuation runs
			// inline and is never parked.
			bool hasItems = false;
			lock (myQueue)
			{
				if (myQueue.Count > 0)
				{
					hasItems = true;
				}
			}

			if (hasItems)
			{
				try
				{
					continuation();
				}
				catch (Exception e)
				{
					my_exception = e;
				}
				return;
			}

			lock (myQueue)
			{
				try
				{
					my_joinAction = continuation;
					if (mySo_context.CanBeCanceled)
					{
						my_handle = mySo_context.Register(ours_invokeAction, this);
					}
				}
				catch (Exception e)
				{
					my_exception = e;
				}
			}
			
			// A producer can enqueue between the count check above and the parking of the
			// continuation; it would then find no continuation to wake. This recheck, which adds
			// no item, releases the continuation if items are now waiting.
			TryEnqueue(this, default, false);
		}

		private static void TryEnqueue(AwaitableQueue<T0> queue, T0 item, bool enqueue)
		{
			Action? cont = null;
			bool clearAction = false;

			try {
				
				lock (queue.myQueue) {

					try {

						// A continuation is taken only when an item is waiting or is being added.
						// For example, a recheck with enqueue false on an empty queue leaves
						// clearAction false, returns at the check below, and keeps the
						// continuation parked.
						clearAction = queue.my_joinAction != null && (queue.myQueue.Count > 0 || enqueue);
						cont = queue.my_joinAction;

						if (enqueue) {
							queue.myQueue.Enqueue(item);
						}

						if (cont == null || queue.myQueue.Count == 0) {
							return;
						}
					} catch (Exception) {
						clearAction = true;
						throw;
					} finally {
						if (clearAction) {
							queue.my_joinAction = null;
						}
					}
				}

				// The continuation runs only after the lock has been released.
				if (queue.my_synchronousContinuations) {
					var invokeCont = cont;
					cont = null;
					invokeCont();
				} else {
					var queueCont = cont;
					cont = null;
					ThreadPool.QueueUserWorkItem(ours_waitCallback!, queueCont);
				}
			} catch (Exception exception) {
				queue.my_exception = exception;
				if (cont != null) {
					ThreadPool.QueueUserWorkItem(ours_waitCallback!, cont);
				}
			}
		}

		private T0 HaveYetTo()
		{
			return myQueue.Dequeue();
		}

		/// <summary>
		/// Invoke runs when the token is cancelled. It takes the parked continuation and resumes
		/// it; GetResult then sees IsCancellationRequested and returns an empty result.
		/// </summary>
		private static void Invoke(AwaitableQueue<T0> queue)
		{
			Action? cont = null;

			try {
				lock (queue.myQueue) {

					cont = queue.my_joinAction;
					if (cont == null) {
						return;
					}

					queue.my_joinAction = null;

					if (queue.my_synchronousContinuations) {
						var invokeCont = cont;
						cont = null;
						invokeCont();
					} else {
						var queueCont = cont;
						cont = null;
						ThreadPool.QueueUserWorkItem(ours_waitCallback, queueCont);
					}
				}
			} catch (Exception exception) {
				queue.my_exception = exception;
				if (cont != null) {
					ThreadPool.QueueUserWorkItem(ours_waitCallback, cont);
				}
			}
		}

		static AwaitableQueue()
		{
			ours_waitCallback = queueCont => ((Action) queueCont!).Invoke();
			ours_invokeAction = queue => Invoke((AwaitableQueue<T0>) queue!);
		}

		/// <summary>
		/// _has separates a real item, even default(T0), from no item; default(DequeueResult) is
		/// the empty result.
		/// </summary>
		public struct DequeueResult {
			
			[oasrs]
			private T0 _item;
			[oasrs]
			private Boolean _has;
			
			public DequeueResult(T0 item) {
				_item = item;
				_has = true;
			}

			public static implicit operator DequeueResult(T0 item) => new DequeueResult(item);
			
			public T0 Item {
				get {
					if (IsNothing)
						throw new prcvx();
					return _item;
				}
			}
			
			public Boolean IsNothing => !_has;
			public Boolean IsValued => _has;
		}
	}
	
}
