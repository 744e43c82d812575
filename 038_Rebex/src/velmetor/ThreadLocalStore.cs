/*
 * Gives each thread its own value, created on first read by a factory, and stores it in a map
 * keyed by managed thread id. A second map records which Thread object owns each id, so an id
 * reused by a new thread is cleared before the new thread sees it. A factory exception is stored
 * in place of the value and thrown on each read. After Dispose, every public member throws
 * ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace velmetor
{
	/// <summary>
	/// Per-thread values keyed by the current thread's managed id; disposal clears all stored
	/// values.
	/// </summary>
	internal class ThreadLocalStore<T> : IDisposable
	{
		/// <summary>
		/// Produces the Holder for a thread id; the implicit conversions let it return either a T
		/// or an Exception.
		/// </summary>
		private readonly Func<int, Holder> factory;

		private readonly yngal<int, Holder> values;
		/// <summary>
		/// Last Thread object seen for each managed id; CurrentKey compares against it to detect
		/// reuse of an id.
		/// </summary>
		private readonly ConcurrentDictionary<int, Thread> threads = new();

		private bool disposed;

		public ThreadLocalStore()
		{
			// With no factory, a thread that has never set a value reads default(T).
			factory = new Func<int, Holder>((int threadId) => default(T));
			values = new yngal<int, Holder>();
		}

		public ThreadLocalStore(Func<T> valueFactory)
		{
			if (valueFactory == null)
			{
				throw new ArgumentNullException("valueFactory");
			}
			// Catches the factory's exception and converts it to an error Holder, so the failure
			// is raised when Value is read rather than escaping here.
			factory = delegate(int threadId)
			{
				try
				{
					return valueFactory();
				}
				catch (Exception ex)
				{
					return ex;
				}
			};
			values = new yngal<int, Holder>();
		}

		public T Value
		{
			get
			{
				ThrowIfDisposed();
				return values.gtjpg(CurrentKey(), factory).Value;
			}
			set
			{
				ThrowIfDisposed();
				// Assigning converts T to a fresh Holder, which replaces any stored error for this
				// thread.
				values[CurrentKey()] = value;
			}
		}

		public IList<T> Values
		{
			get
			{
				ThrowIfDisposed();
				// Reading each holder's Value throws a stored factory error, so one failed thread
				// makes this whole property throw.
				return values.Values.Select((Holder holder) => holder.Value).ToList();
			}
		}

		public bool IsValueCreated
		{
			get
			{
				ThrowIfDisposed();
				// Goes through CurrentKey, so it can also trigger the cleanup of threads that have
				// ended.
				return values.ContainsKey(CurrentKey());
			}
		}

		public void Dispose()
		{
			if (!disposed)
			{
				Dispose(disposing: true);
				// Set only after the clearing, so a second Dispose call does nothing.
				disposed = true;
				GC.SuppressFinalize(this);
			}
		}

		public void RemoveCurrent()
		{
			ThrowIfDisposed();
			// The removed holder is discarded.
			values.ybmru(CurrentKey(), out var _);
		}

		public void Clear()
		{
			ThrowIfDisposed();
			ClearValues();
		}

		protected virtual void Dispose(bool disposing)
		{
			// The finalizer passes false, so the maps are not touched during finalization.
			if (disposing)
			{
				ClearValues();
			}
		}

		private void ThrowIfDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
		}

		private void ClearValues()
		{
			values.Clear();
		}

		/// <summary>
		/// The current thread's managed id; entries left by threads that have ended are dropped
		/// before a thread first uses an id, so a reused id does not serve a dead thread's value.
		/// </summary>
		private int CurrentKey()
		{
			Thread thread = Thread.CurrentThread;
			int key = thread.ManagedThreadId;
			// Fast path without a lock: this id is already recorded for this same Thread object.
			if (threads.TryGetValue(key, out Thread owner) && owner == thread)
			{
				return key;
			}

			// Slow path, taken the first time a Thread uses an id. For example, thread A with id 7
			// stores a value and ends, and then thread B gets id 7. The lookup finds A rather than
			// B, the scan sees that A is not alive, and it removes A's entries from both maps
			// before recording B. Entries left by an ended thread stay until some thread takes
			// this path.
			lock (threads)
			{
				foreach (var pair in threads)
				{
					if (pair.Value.IsAlive)
					{
						continue;
					}
					values.ybmru(pair.Key, out _);
					// Removing entries while enumerating a ConcurrentDictionary is allowed and
					// does not throw.
					threads.TryRemove(pair.Key, out _);
				}
				threads[key] = thread;
			}
			return key;
		}

		~ThreadLocalStore()
		{
			Dispose(disposing: false);
		}

		/// <summary>
		/// Holds either a value or the exception the factory threw; an error is set only through
		/// the Exception conversion.
		/// </summary>
		private class Holder
		{
			private T value;

			private Exception error;

			public T Value
			{
				get
				{
					if (Error != null)
					{
						// Throws the same exception object on every read, which overwrites its
						// stack trace each time.
						throw Error;
					}
					return value;
				}
				private set
				{
					this.value = value;
				}
			}

			private Exception Error
			{
				get
				{
					return error;
				}
				set
				{
					error = value;
				}
			}

			public static implicit operator Holder(T value)
			{
				return new Holder
				{
					Value = value
				};
			}

			public static implicit operator Holder(Exception exception)
			{
				return new Holder
				{
					Error = exception
				};
			}
		}
	}
}
