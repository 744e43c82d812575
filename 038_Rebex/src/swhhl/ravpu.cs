/*
 * Keeps one value per thread in a shared map keyed by ManagedThreadId, building a thread's value
 * lazily through a factory on its first read. A side registry maps each id to its Thread object,
 * so CurrentKey can tell when an id has been reused and can drop values of threads that have
 * ended. Values are wrapped in Entry, which holds either a value or the exception the factory
 * threw. qmmjg exposes every thread's value; after Dispose clears the map, further use throws
 * ObjectDisposedException.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace swhhl
{
	/// <summary>
	/// Per-thread values keyed by the managed id of the current thread.
	/// </summary>
	internal class ravpu<T0> : IDisposable
	{
		private readonly kgbsq<int, Entry> factory;
		private readonly bynag<int, Entry> values;
		private readonly ConcurrentDictionary<int, Thread> threads = new();

		public ravpu()
		{
			// Without a factory, a thread's first read stores default(T0).
			factory = new kgbsq<int, Entry>(_ => (Entry)default(T0));
			values = new bynag<int, Entry>();
		}

		public ravpu(mrdfz<T0> valueFactory)
		{
			if (valueFactory == null)
				throw new ArgumentNullException(nameof(valueFactory));

			// An exception from the factory is caught and stored as that thread's entry, and Value
			// rethrows it when the entry is read.
			factory = new kgbsq<int, Entry>(_ =>
			{
				try
				{
					return valueFactory();
				}
				catch (Exception ex)
				{
					return ex;
				}
			});
			values = new bynag<int, Entry>();
		}

		public T0 ybkup
		{
			get
			{
				EnsureNotDisposed();
				return values.pmmmh(CurrentKey(), factory).Value;
			}
			set
			{
				EnsureNotDisposed();
				// Assigning converts through the implicit Entry operator, which replaces any
				// stored factory error for this thread.
				values[CurrentKey()] = value;
			}
		}

		public IList<T0> qmmjg
		{
			get
			{
				EnsureNotDisposed();
				// Reads Value of every thread's entry, so an entry holding a factory error throws
				// here.
				return values.Values.hrwps(v => v.Value).lvsya();
			}
		}

		public bool gmywc
		{
			get
			{
				EnsureNotDisposed();
				return values.ContainsKey(CurrentKey());
			}
		}

		public void Dispose()
		{
			if (disposed)
				return;

			uvaop(true);
			disposed = true;
			GC.SuppressFinalize(this);
		}

		public void iolzx()
		{
			EnsureNotDisposed();
			// Removes only the calling thread's entry; other threads keep theirs.
			values.vojvb(CurrentKey(), out _);
		}

		public void mnirs()
		{
			EnsureNotDisposed();
			ClearValues();
		}

		private bool disposed;
		/// <summary>
		/// On the finalizer path disposing is false, so nothing is cleared.
		/// </summary>
		protected virtual void uvaop(bool disposing)
		{
			if (!disposing)
				return;
			ClearValues();
		}

		private sealed class Entry
		{
			private T0 stored;
			private Exception error;

			public T0 Value
			{
				get
				{
					if (Error != null)
						throw Error;
					return stored;
				}
				private set { stored = value; }
			}

			private Exception Error
			{
				get { return error; }
				set { error = value; }
			}

			public static implicit operator Entry(T0 value)
			{
				return new Entry { Value = value };
			}
			public static implicit operator Entry(Exception exception)
			{
				return new Entry { Error = exception };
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
			Thread owner;
			// Fast path without locking: the id is registered and belongs to this same Thread
			// object.
			if (threads.TryGetValue(key, out owner) && owner == thread)
				return key;

			// Under the lock, entries of threads that are no longer alive are removed from both
			// maps. For example, if thread A with id 7 has ended and thread B now gets id 7, A's
			// value is dropped before B is registered. Removing entries while enumerating a
			// ConcurrentDictionary is allowed.
			lock (threads)
			{
				foreach (var pair in threads)
				{
					if (pair.Value.IsAlive)
						continue;
					values.vojvb(pair.Key, out _);
					threads.TryRemove(pair.Key, out owner);
				}
				threads[key] = thread;
			}
			return key;
		}

		private void EnsureNotDisposed()
		{
			if (disposed)
				throw new ObjectDisposedException(GetType().FullName);
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="ravpu{T0}"/> class.
		/// </summary>
		~ravpu()
		{
			uvaop(disposing: false);
		}
	}
}
