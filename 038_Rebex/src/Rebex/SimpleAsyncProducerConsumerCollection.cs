/*
 * An async collection in which producers add items to an inner IProducerConsumerCollection and
 * then release a CounterSemaphore. Consumers await that semaphore before taking, so each release
 * is matched by one stored item. Add and AddAsync finish synchronously, and TakeAsync passes the
 * given IMutex on to the semaphore wait. Dispose marks the object and disposes the semaphore;
 * items still inside stay in the inner collection.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex
{
	class SimpleAsyncProducerConsumerCollection<T> : IAsyncProducerConsumerCollection<T>, IDisposable
	{
		private const string pushExceptionMessage = "Could not add item to the collection.";
		private const string takeExceptionMessage = "Could not take item from the collection.";
		
		private readonly CounterSemaphore capacityLimiter;
		private readonly IProducerConsumerCollection<T> innerCollection;
		private bool isDisposed;

		private readonly Func<Task, T> poppingAction;

		public SimpleAsyncProducerConsumerCollection()
			: this(new ConcurrentAsynchronizedCollection<T>())
		{ }
		
		public SimpleAsyncProducerConsumerCollection(IProducerConsumerCollection<T> innerCollection)
		{
			if (innerCollection == null)
				throw new ArgumentNullException("innerCollection");
			
			this.innerCollection = innerCollection;
			this.capacityLimiter = new CounterSemaphore(0, int.MaxValue);
			this.isDisposed = false;
			
			this.poppingAction = new Func<Task, T>(takeWhenFree);
		}
		
		public void Add(T item)
		{
			throwIfDisposed();
			
			Push(item);
		}
		
		public Task AddAsync(T item)
		{
			throwIfDisposed();
			
			Push(item);
			return Task.FromResult<object>(null);
		}
		
		public Task<T> TakeAsync(IMutex timeoutMutex)
		{
			throwIfDisposed();
			
			return waitForItemAsync(timeoutMutex);
		}
		
		public T[] ToArray()
		{
			throwIfDisposed();
			
		    return innerCollection.ToArray();
		}
		
		public void Dispose()
		{
			// Repeated calls return early, so the semaphore is disposed only once.
			if (isDisposed)
				return;
			
			Try.Catch(disposeCapacityLimiter);
			
			isDisposed = true;
		}
		
		protected void throwIfDisposed()
		{
			if (isDisposed)
				throw new ObjectDisposedException("SimpleAsyncProducerConsumerCollection");
		}

		async Task<T> waitForItemAsync(IMutex timeoutMutex)
		{
			await capacityLimiter.LockAsync(timeoutMutex).ConfigureAwait(continueOnCapturedContext: false);
			return take();
		}
		
		void Push(T item)
		{
			if (!innerCollection.TryAdd(item))
				throw new InvalidOperationException(pushExceptionMessage);
			
			// Release comes only after TryAdd succeeds, so a taker woken by it has an item to
			// take; a failed add throws without releasing.
			capacityLimiter.Release();
		}
		
		T takeWhenFree(Task freedMutex)
		{
			return take();
		}
		
		T take()
		{
			T item;
			// Because the inner collection can be supplied from outside, it may be empty here even
			// after a successful wait, and then this throws.
			if (!innerCollection.TryTake(out item))
				throw new InvalidOperationException(takeExceptionMessage);
			return item;
		}
		
		void disposeCapacityLimiter()
		{
			capacityLimiter.Dispose();
		}
	}
}
