/*
 * Unbounded queue that is its own awaiter: awaiting it, usually through WithCancellation or
 * DequeueAsync, resumes once an item is present, and GetResult dequeues it. One pending
 * continuation is held at a time; Enqueue and OnCompleted both go through Signal, which under the
 * items lock decides whether an item and a continuation meet, then runs the continuation inline or
 * on the thread pool according to synchronousContinuations. Cancellation and failures inside
 * Signal or OnCanceled also resume the continuation, and GetResult turns them into a canceled
 * ReceiveResult or an InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace przdo;

internal class AwaitableQueue<T> : bhdkh<T>, IDisposable, INotifyCompletion
{
	private readonly bool synchronousContinuations;

	private const string OperationFailedMessage = "Awaiter operation failed.";

	/// <summary>
	/// Set by WithCancellation and kept for later awaits until replaced; GetResult reads it to
	/// decide whether the wake-up was a cancellation.
	/// </summary>
	private CancellationToken cancellationToken;

	private Action pendingContinuation;

	private CancellationTokenRegistration cancellationRegistration;

	private readonly Queue<T> items;

	private bool disposed;

	private Exception pendingException;

	private static readonly WaitCallback InvokeCallback = (object state) =>
	{
		((Action)state)();
	};

	private static readonly Action<object> CancelCallback = (object state) =>
	{
		OnCanceled((AwaitableQueue<T>)state);
	};

	public bool IsCompleted
	{
		get
		{
			CheckDisposed();
			Queue<T> a = items;
			bool b = false;
			try
			{
				Monitor.Enter(a, ref b);
				return items.Count > 0;
			}
			finally
			{
				if (b)
				{
					Monitor.Exit(a);
				}
			}
		}
	}

	public AwaitableQueue()
		: this(synchronousContinuations: false)
	{
	}

	public AwaitableQueue(bool synchronousContinuations)
	{
		this.synchronousContinuations = synchronousContinuations;
		items = new Queue<T>();
		cancellationToken = CancellationToken.None;
		pendingContinuation = null;
		disposed = false;
		pendingException = null;
	}

	public void Enqueue(T item)
	{
		CheckDisposed();
		AddItem(item);
	}

	public Task EnqueueAsync(T item)
	{
		CheckDisposed();
		AddItem(item);
		return rlpyr.ehaej;
	}

	public async Task<T> DequeueAsync(CancellationToken token)
	{
		CheckDisposed();
		// A cancellation yields a ReceiveResult without a value, whose Item throws
		// OperationCanceledException.
		return (await WithCancellation(token)).Item;
	}

	public AwaitableQueue<T> WithCancellation(CancellationToken token)
	{
		CheckDisposed();
		cancellationToken = token;
		return this;
	}

	public T[] ToArray()
	{
		CheckDisposed();
		Queue<T> a = items;
		bool b = false;
		try
		{
			Monitor.Enter(a, ref b);
			return items.ToArray();
		}
		finally
		{
			if (b)
			{
				Monitor.Exit(a);
			}
		}
	}

	public void Dispose()
	{
		if (!disposed)
		{
			Action action;
			lock (items)
			{
				action = pendingContinuation;
				pendingContinuation = null;
			}
			lwknm.lgony(DisposeRegistration);
			disposed = true;
			// Wakes a pending await so that its GetResult reports the disposal.
			if (action != null)
			{
				ThreadPool.QueueUserWorkItem(InvokeCallback, action);
			}
		}
	}

	protected void CheckDisposed()
	{
		if (disposed)
		{
			throw new ObjectDisposedException(GetType().Name);
		}
	}

	private void AddItem(T item)
	{
		Signal(this, item, enqueue: true);
	}

	public AwaitableQueue<T> GetAwaiter()
	{
		return this;
	}

	/// <summary>
	/// The default value has hasValue false and so reports IsCanceled; the implicit conversion lets
	/// TakeItem's T be returned as a result with a value.
	/// </summary>
	public struct ReceiveResult
	{
		[xueel]
		private T value;

		[xueel]
		private bool hasValue;

		public T Item
		{
			get
			{
				if (IsCanceled)
				{
					throw new OperationCanceledException();
				}
				return value;
			}
		}

		public bool IsCanceled => !hasValue;

		public bool HasValue => hasValue;

		public ReceiveResult(T item)
		{
			value = item;
			hasValue = true;
		}

		public static implicit operator ReceiveResult(T item)
		{
			return new ReceiveResult(item);
		}
	}

	public ReceiveResult GetResult()
	{
		CheckDisposed();
		try
		{
			lock (items)
			{
				if (pendingException != null)
				{
					throw new InvalidOperationException("Awaiter operation failed.", pendingException);
				}
				// A canceled token wins even when items are queued, leaving them for a later
				// await.
				if (cancellationToken.IsCancellationRequested)
				{
					return default(ReceiveResult);
				}
				return TakeItem();
			}
		}
		catch (OperationCanceledException)
		{
			throw;
		}
		catch (Exception)
		{
			throw;
		}
		finally
		{
			pendingException = null;
			if (cancellationToken.CanBeCanceled)
			{
				cancellationRegistration.Dispose();
			}
		}
	}

	public void OnCompleted(Action continuation)
	{
		CheckDisposed();
		bool hasItems = false;
		lock (items)
		{
			if (items.Count > 0)
			{
				hasItems = true;
			}
		}
		// An item already queued lets the continuation run at once on this thread instead of being
		// stored.
		if (hasItems)
		{
			continuation();
			return;
		}
		Queue<T> queue = items;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(queue, ref lockTaken);
			try
			{
				pendingContinuation = continuation;
				if (cancellationToken.CanBeCanceled)
				{
					// A registration failure is kept in pendingException rather than thrown, so
					// the next GetResult reports it.
					cancellationRegistration = cancellationToken.Register(CancelCallback, this);
				}
			}
			catch (Exception inner)
			{
				pendingException = inner;
			}
		}
		finally
		{
			if (lockTaken)
			{
				Monitor.Exit(queue);
			}
		}
		// Checks again after storing the continuation, because an item enqueued between the check
		// above and the store found no continuation and would otherwise leave it waiting.
		Signal(this, default(T), enqueue: false);
	}

	private static void Signal(AwaitableQueue<T> queue, T item, bool enqueue)
	{
		Action action = null;
		bool clear = false;
		try
		{
			lock (queue.items)
			{
				try
				{
					try
					{
						// For example, an Enqueue with a continuation pending clears and runs it;
						// a recheck with the queue empty leaves it pending and returns.
						clear = queue.pendingContinuation != null && (queue.items.Count > 0 | enqueue);
						action = queue.pendingContinuation;
						if (enqueue)
						{
							queue.items.Enqueue(item);
						}
						if (action == null || queue.items.Count == 0)
						{
							return;
						}
					}
					catch (Exception)
					{
						clear = true;
						throw;
					}
				}
				finally
				{
					if (clear)
					{
						queue.pendingContinuation = null;
					}
				}
			}
			if (queue.synchronousContinuations)
			{
				Action toInvoke = action;
				// Cleared before the inline call so that, if the continuation throws, the catch
				// below records the error without queuing it a second time.
				action = null;
				toInvoke();
			}
			else
			{
				ThreadPool.QueueUserWorkItem(InvokeCallback, action);
			}
		}
		catch (Exception ex)
		{
			queue.pendingException = ex;
			if (action != null)
			{
				ThreadPool.QueueUserWorkItem(InvokeCallback, action);
			}
		}
	}

	private T TakeItem()
	{
		return items.Dequeue();
	}

	private static void OnCanceled(AwaitableQueue<T> queue)
	{
		Action action = null;
		try
		{
			lock (queue.items)
			{
				action = queue.pendingContinuation;
				queue.pendingContinuation = null;
				if (action == null)
				{
					return;
				}
				// The inline call runs while the items lock is still held.
				if (queue.synchronousContinuations)
				{
					Action toInvoke = action;
					action = null;
					toInvoke();
				}
				else
				{
					ThreadPool.QueueUserWorkItem(InvokeCallback, action);
				}
			}
		}
		catch (Exception ex)
		{
			queue.pendingException = ex;
			if (action != null)
			{
				ThreadPool.QueueUserWorkItem(InvokeCallback, action);
			}
		}
	}

	private void DisposeRegistration()
	{
		cancellationRegistration.Dispose();
	}
}
