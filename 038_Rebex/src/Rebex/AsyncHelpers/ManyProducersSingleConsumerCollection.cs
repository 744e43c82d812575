using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.AsyncHelpers
{
	/// <summary>
	/// Unbounded queue. Producers add under a lock, and the single consumer awaits the instance
	/// itself. There is only one continuation slot and one token slot, so at most one take may be
	/// pending at a time.
	/// </summary>
	internal class ManyProducersSingleConsumerCollection<TItem> : IAsyncProducerConsumerCollection<TItem>, IDisposable, INotifyCompletion
	{
		#region Thread pools

		/// <summary>
		/// Cached so that queuing a continuation to the thread pool does not allocate a new
		/// delegate.
		/// </summary>
		private static readonly WaitCallback _threadPoolAction = state => ( (Action)state ).Invoke();

		#endregion

		#region Constructor

		private readonly bool _tryInlineContinuations;

		#endregion

		#region Fast Awaiter - CollectionQueue Data

		private const string AWAITER_OPERATION_FAILED_ERROR = "Awaiter operation failed.";

		#region OnCompletedConsumer

		/// <summary>
		/// Token of the current take. TakeAsyncOneConsumer sets it; OnCompleted and GetResult read
		/// it.
		/// </summary>
		private CancellationToken _octcCT;

		/// <summary>
		/// The single pending consumer continuation, null when nobody waits. It is guarded by the
		/// lock on _fastAwaiterCollection.
		/// </summary>
		private Action _octcContinuation;

		private CancellationTokenRegistration _octcCtr;
		private static readonly Action<object> cancelTokenOctcCallback =
			collection => tryRunCancelCallback( (ManyProducersSingleConsumerCollection<TItem>)collection );

		#endregion

		#region queue

		/// <summary>
		/// Also serves as the lock for the continuation, the registration and the captured
		/// exception.
		/// </summary>
		private readonly Queue<TItem> _fastAwaiterCollection;

		#endregion

		#endregion

		private bool _disposed;

		#region Fast Awaiter - Awaiter exceptions

		/// <summary>
		/// Error captured while storing or waking the continuation. GetResult rethrows it wrapped
		/// once, then clears it.
		/// </summary>
		private Exception _inAwaiterException;

		#endregion

		#region IDisposable

		/// <exception cref="ObjectDisposedException" />
		protected void ThrowIfDisposed()
		{
			if( _disposed )
			{
				throw new ObjectDisposedException( "SimpleAsyncProducerConsumerCollection" );
			}
		}

		#endregion


		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ManyProducersSingleConsumerCollection{TItem}" /> class, without allowing to
		/// inlining of continuations.
		/// </summary>
		public ManyProducersSingleConsumerCollection()
			: this( false )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ManyProducersSingleConsumerCollection{TItem}" /> class.
		/// </summary>
		/// <param name="tryInlineContinuations">Whether or not to try allow inling of OnCompleted continuations.</param>
		public ManyProducersSingleConsumerCollection( bool tryInlineContinuations )
		{
			_tryInlineContinuations = tryInlineContinuations;

			// Fast Awaiter - CollectionQueue Data
			// Fast Awaiter
			_fastAwaiterCollection = new Queue<TItem>();

			// Fast Awaiter - OnCompletedConsumer
			_octcCT = CancellationToken.None;     // no CTX for taking value
			_octcContinuation = null;

			// Fast Awaiter - Disposing
			_disposed = false;

			// Fast Awaiter - Awaiter exceptions
			_inAwaiterException = null;
		}

		#endregion

		#region Add()

		/// <summary>
		/// Enqueues (adds) the item to the collection (INTERFACE ARCHITECTURAL OVERLOAD).
		/// Adding item is synchronous because there is no booked resources. 
		/// BUT THIS ASYNC VARIANT COULD CHANGE DUE FUTURE CHANGES!!!
		/// </summary>
		/// <param name="tItem">The t item.</param>
		/// <exception cref="ObjectDisposedException">Thrown when this instance is disposed.</exception>
		/// <exception cref="InvalidOperationException">Thrown when the underlying collection cannot store new items.</exception>
		/// <exception cref="InvalidOperationException">Thrown when internal state is invalidated.</exception>
		/// <exception cref="OperationCanceledException">Not thrown since token is not accepted.</exception>
		public void Add( TItem tItem )
		{
			ThrowIfDisposed();
			addCommon( tItem );
		}

		/// <summary>
		/// Enqueues (adds) the item to the collection (INTERFACE ARCHITECTURAL OVERLOAD).
		/// Adding item is synchronous because there is no booked resources. 
		/// BUT THIS ASYNC VARIANT COULD CHANGE DUE FUTURE CHANGES!!!
		/// </summary>
		/// <param name="item">Item to add.</param>
		/// <returns>
		/// A task representing the operation.
		/// </returns>
		/// <exception cref="ObjectDisposedException">Thrown when this instance is disposed.</exception>
		/// <exception cref="InvalidOperationException">Thrown when the underlying collection cannot store new items.</exception>
		/// <exception cref="InvalidOperationException">Thrown when internal state is invalidated.</exception>
		/// <exception cref="OperationCanceledException">Not thrown since token is not accepted.</exception>
		public Task AddAsync( TItem item )
		{
			ThrowIfDisposed();
			addCommon( item );
			return TaskTools.CompletedTask;
		}

		private void addCommon( TItem item )
		{
			addItemFastAwaiter( this, item, true );
		}

		#endregion

		#region Take()

		/// <summary>
		/// Takes one item from the collection.
		/// </summary>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>
		/// Task with info about success operation and value.
		/// </returns>
		/// <exception cref="ObjectDisposedException">Thrown when this instance is disposed.</exception>
		/// <exception cref="OperationCanceledException">Thrown when the token is cancelled.</exception>
		/// <exception cref="InvalidOperationException">Thrown when internal state is invalidated.</exception>
		public async Task<TItem> TakeAsync( CancellationToken cancellationToken )
		{
			ThrowIfDisposed();

			// Fast Awaiter - WaitForNotification(token)
			CollectionItem removedItem = await TakeAsyncOneConsumer( cancellationToken );

			// A cancelled take comes back as a CollectionItem without an item, and reading Item
			// then throws OperationCanceledException.
			return removedItem.Item;
		}

		#endregion


		#region TakeAsyncOneConsumer

		/// <summary>
		/// Configures and returns TakeAsyncOneConsumer. Used for taking item from overlay collection.
		/// </summary>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns></returns>
		public ManyProducersSingleConsumerCollection<TItem> TakeAsyncOneConsumer( CancellationToken cancellationToken )
		{
			ThrowIfDisposed();

			// Overwrites the token of any earlier take. The returned instance is awaited directly.
			_octcCT = cancellationToken;

			return this;
		}

		#endregion

		#region ToArray()

		/// <summary>
		/// Copies the content of the collection to the newly allocated array (INTERFACE ARCHITECTURAL OVERLOAD).
		/// Content copy is synchronous because there is no booked resources. 
		/// BUT THIS ASYNC VARIANT COULD CHANGE DUE FUTURE CHANGES!!!
		/// </summary>
		/// <returns></returns>
		/// <exception cref="ObjectDisposedException">Thrown when this instance is disposed.</exception>
		/// <exception cref="OperationCanceledException">Not thrown since method can't be cancelled.</exception>
		/// <exception cref="InvalidOperationException">Thrown when internal state is invalidated.</exception>
		/// <exception cref="OperationCanceledException">Not thrown since token is not accepted.</exception>
		public TItem[] ToArray()
		{
			ThrowIfDisposed();

			// Fast Awaiter - Array
			lock( _fastAwaiterCollection )
			{
				return _fastAwaiterCollection.ToArray();
			}
		}

		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			if( _disposed )
			{
				return;
			}

			Action pendingContinuation;
			lock( _fastAwaiterCollection )
			{
				pendingContinuation = _octcContinuation;
				_octcContinuation = null;
			}

			// Fast Awaiter
			FuncUtils.WithExceptionGuard(
				() =>
				{
					// If no take ever registered, the field is a default registration and
					// disposing it does nothing.
					_octcCtr.Dispose();
				}
			);

			// ALL OK
			_disposed = true;

			// Wakes a pending take so that its GetResult reports the disposal.
			if( pendingContinuation != null )
			{
				ThreadPool.QueueUserWorkItem( _threadPoolAction, pendingContinuation );
			}
		}
		#endregion

		#region Fast Awaiter

		/// <summary>
		/// Returns the awaiter for taking one item (this instance).
		/// </summary>
		public ManyProducersSingleConsumerCollection<TItem> GetAwaiter()
		{
			return this;
		}

		/// <summary>
		/// Gets a value indicating whether an item is ready to be taken.
		/// </summary>
		public bool IsCompleted
		{
			get
			{
				ThrowIfDisposed();

				lock( _fastAwaiterCollection )
				{
					// True lets await call GetResult at once without going through OnCompleted.
					return _fastAwaiterCollection.Count > 0;
				}
			}
		}

		/// <summary>
		/// Takes the item from the collection, or returns a cancelled item when the token was cancelled.
		/// </summary>
		/// <exception cref="InvalidOperationException">Thrown when awaiter operation failed.</exception>
		public CollectionItem GetResult()
		{
			ThrowIfDisposed();

			try
			{
				lock( _fastAwaiterCollection )
				{
					if( _inAwaiterException != null )
					{
						throw new InvalidOperationException( AWAITER_OPERATION_FAILED_ERROR, _inAwaiterException );
					}

					// Cancellation wins over queued items: the caller gets a CollectionItem with
					// HasItem false, and the items stay queued.
					if( _octcCT.IsCancellationRequested )
					{
						return default( CollectionItem );
					}

					// With a single consumer the queue is non-empty here, because the continuation
					// is woken only when Count > 0 or on cancellation, which returns above.
					// Dequeue on an empty queue throws InvalidOperationException.
					return tryTakeItemFastAwaiter_NeedsLock();
				}
			}
			finally
			{
				// Runs after every result, success or failure, so the next take starts without a
				// stale error or registration.
				_inAwaiterException = null;

				if( _octcCT.CanBeCanceled )
				{
					_octcCtr.Dispose();
				}
			}
		}

		/// <summary>
		/// Schedules the continuation to be run when an item is available or the token is cancelled.
		/// </summary>
		/// <param name="continuation">The continuation.</param>
		public void OnCompleted( Action continuation )
		{
			ThrowIfDisposed();

			// Checks again for items added after IsCompleted returned false; if there are any, the
			// continuation runs inline.
			bool hasItems = false;

			lock( _fastAwaiterCollection )
			{
				if( _fastAwaiterCollection.Count > 0 )
				{
					hasItems = true;
				}
			}

			if( hasItems )
			{
				continuation();
				return;
			}

			lock( _fastAwaiterCollection )
			{
				try
				{
					_octcContinuation = continuation;

					if( _octcCT.CanBeCanceled )
					{
						// If the token is already cancelled, Register runs the callback
						// synchronously on this thread. The lock is reentrant, so
						// tryRunCancelCallback sees the continuation just stored.
						_octcCtr = _octcCT.Register( cancelTokenOctcCallback, this );
					}
				}
				catch( Exception exception )
				{
					// The error is stored, not thrown. GetResult reports it when the consumer
					// resumes.
					_inAwaiterException = exception;
				}
			}

			// Closes the race with a producer that enqueued between the check above and storing
			// the continuation. With hasItem false nothing is enqueued, and the continuation runs
			// only if the queue is now non-empty.
			addItemFastAwaiter( this, default( TItem ), false );
		}

		#endregion

		#region Fast Awaiter - CollectionQueue

		#region OnCompletedConsumer

		/// <summary>
		/// Shared by producers (hasItem true) and OnCompleted (hasItem false). The continuation is
		/// read and cleared under the same lock, so exactly one caller gets to invoke it.
		/// </summary>
		private static void addItemFastAwaiter( ManyProducersSingleConsumerCollection<TItem> collection, TItem item, bool hasItem )
		{
			Action continuationToCall = null;
			bool clearContinuation = false;

			try
			{
				lock( collection._fastAwaiterCollection )
				{
					try
					{
						// count -> notification == true
						clearContinuation = collection._octcContinuation != null &&
											( collection._fastAwaiterCollection.Count > 0 || hasItem );
						// The continuation is cleared only when it will be invoked below.
						// Otherwise it stays for the next producer.
						continuationToCall = collection._octcContinuation;

						// count -> notification == true
						if( hasItem )
						{
							collection._fastAwaiterCollection.Enqueue( item );
						}

						if( continuationToCall == null || collection._fastAwaiterCollection.Count == 0 )
						{
							return;
						}
					}
					catch( Exception )
					{
						clearContinuation = true;
						throw;
					}
					finally
					{
						if( clearContinuation )
						{
							collection._octcContinuation = null;
						}
					}
				}

				// Invoked outside the lock so that producers are not blocked while consumer code
				// runs.
				if( collection._tryInlineContinuations )
				{
					var localContinuationToCall = continuationToCall;
					// Nulled before the call so that, if the continuation throws, the catch below
					// does not queue it a second time.
					continuationToCall = null;

					// can cause StackOverflow
					localContinuationToCall();
				}
				else
				{
					// no StackOverflow since run actions are in separate stack
					ThreadPool.QueueUserWorkItem( _threadPoolAction, continuationToCall );
				}
			}
			catch( Exception exception )
			{
				collection._inAwaiterException = exception;

				if( continuationToCall != null )
				{
					ThreadPool.QueueUserWorkItem( _threadPoolAction, continuationToCall );
				}
			}
		}

		#endregion OnCompletedConsumer

		#region Queue

		// lock on fastAwaiterCollection
		private TItem tryTakeItemFastAwaiter_NeedsLock()
		{
			return _fastAwaiterCollection.Dequeue();
		}

		#endregion Queue

		#endregion

		#region OnCompletedConsumer

		/// <summary>
		/// Token callback that wakes the waiting consumer so GetResult sees the cancellation.
		/// Unlike addItemFastAwaiter, this invokes or queues the continuation while still holding
		/// the lock.
		/// </summary>
		private static void tryRunCancelCallback( ManyProducersSingleConsumerCollection<TItem> collection )
		{
			Action continuationToCall = null;

			try
			{
				lock( collection._fastAwaiterCollection )
				{
					continuationToCall = collection._octcContinuation;
					if( continuationToCall == null )
					{
						return;
					}

					collection._octcContinuation = null;

					if( collection._tryInlineContinuations )
					{
						var localContinuationToCall = continuationToCall;
						continuationToCall = null;

						// can cause StackOverflow
						localContinuationToCall();
					}
					else
					{
						// no StackOverflow since run actions are in separate stack
						ThreadPool.QueueUserWorkItem( _threadPoolAction, continuationToCall );
					}
				}
			}
			catch( Exception exception )
			{
				collection._inAwaiterException = exception;

				if( continuationToCall != null )
				{
					ThreadPool.QueueUserWorkItem( _threadPoolAction, continuationToCall );
				}
			}
		}

		#endregion

		#region Fast Awaiter - CollectionQueue Result and Awaiter

		/// <summary>
		/// Item wrapper type for fast awaiter - can hold any item (including NULL or default value).
		/// </summary>
		public struct CollectionItem
		{
			/// <summary>
			/// default(CollectionItem) has _hasItem false and means cancelled. Any constructed
			/// instance, even one holding null or default, has HasItem true.
			/// </summary>
			[ReadOnlyField]
			private TItem _item;

			[ReadOnlyField]
			private bool _hasItem;

			/// <summary>
			/// Initializes a new instance of the <see cref="CollectionItem"/> struct.
			/// </summary>
			/// <param name="item">The item.</param>
			public CollectionItem( TItem item )
			{
				_item = item;
				_hasItem = true;
			}

			/// <summary>
			/// Implicitly conversion from base item to CollectionItem wrapper.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns></returns>
			public static implicit operator CollectionItem( TItem item )
			{
				return new CollectionItem( item );
			}

			/// <summary>
			/// Gets the retrieved item.
			/// </summary>
			/// <exception cref="OperationCanceledException">Thrown when item is not set, but cancelled</exception>
			public TItem Item
			{
				get
				{
					if( IsCancelled )
					{
						throw new OperationCanceledException();
					}

					return _item;
				}
			}

			/// <summary>
			/// Gets a value indicating whether the item was cancelled.
			/// </summary>
			public bool IsCancelled => !_hasItem;

			/// <summary>
			/// Gets a value indicating whether the item was successfully retrieved.
			/// </summary>
			public bool HasItem => _hasItem;
		}

		#endregion
	}
}
