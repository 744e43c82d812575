namespace przdo
{
	using System;
	using System.Collections;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Security.Cryptography;
	using System.Text;
	using System.Threading;

	/// <summary>
	/// Provides methods for appending formatted strings to <see cref="System.Text.StringBuilder"/>, using <see cref="CultureInfo.InvariantCulture"/> formatting.
	/// </summary>
	internal static class StringBuilderExtensions
	{
		/// <summary>
		/// Appends the string returned by processing a composite format string, which contains zero or more format items, to this instance.
		/// Each format item is replaced by the string representation of a corresponding object argument.
		/// </summary>
		/// <param name="sb">The <see cref="System.Text.StringBuilder" />.</param>
		/// <param name="format">A composite format string.</param>
		/// <param name="arg0">An <see cref="object" /> to format.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <para><paramref name="sb"/> is <see langword="null" />.</para>
		/// <para>-or-</para>
		/// <para><paramref name="format"/> is <see langword="null" />.</para>
		/// </exception>
		/// <exception cref="System.FormatException">
		/// <para><paramref name="format"/> is invalid.</para>
		/// </exception>
		public static void AppendInvariant(this StringBuilder sb, string format, object arg0)
		{
			if (sb == null)
				throw new ArgumentNullException(nameof(sb));

			sb.AppendFormat(CultureInfo.InvariantCulture, format, arg0);
		}

		/// <summary>
		/// Appends the string returned by processing a composite format string, which contains zero or more format items, to this instance.
		/// Each format item is replaced by the string representation of a corresponding object argument.
		/// </summary>
		/// <param name="sb">The <see cref="StringBuilder"/>.</param>
		/// <param name="format">A composite format string.</param>
		/// <param name="arg0">An <see cref="Object" /> to format.</param>
		/// <param name="arg1">An <see cref="Object" /> to format.</param>
		/// <exception cref="ArgumentNullException">
		/// <para><paramref name="sb"/> is <see langword="null" />.</para>
		/// <para>-or-</para>
		/// <para><paramref name="format"/> is <see langword="null" />.</para>
		/// </exception>
		/// <exception cref="FormatException">
		/// <para><paramref name="format"/> is invalid.</para>
		/// </exception>
		public static void AppendInvariant(this StringBuilder sb, string format, object arg0, object arg1)
		{
			if (sb == null)
				throw new ArgumentNullException(nameof(sb));

			sb.AppendFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
		}

		/// <summary>
		/// A params array may be covariant, such as a string[] passed whole, which is what this
		/// suppression covers.
		/// </summary>
		[SuppressMessage("ReSharper", "CoVariantArrayConversion")]
		public static void AppendInvariant(this StringBuilder sb, string format, params object[] args)
		{
			if (sb == null)
				throw new ArgumentNullException(nameof(sb));

			sb.AppendFormat(CultureInfo.InvariantCulture, format, args);
		}

		public static void AppendLineInvariant(this StringBuilder sb, object arg0)
		{
			// Writes the argument and then Environment.NewLine, so the line ending follows the
			// platform, e.g. "\n" on Linux.
			AppendInvariant(sb, "{0}{1}", arg0, Environment.NewLine);
		}
	}

	internal struct StringOrBuffer
	{
		private readonly string _string;
		private readonly byte[] _bytes;

		public bool IsNull => _string == null && _bytes == null;

		/// <summary>
		/// True for both lengths of zero and for the null state, e.g. new StringOrBuffer("") and
		/// default(StringOrBuffer) are both empty.
		/// </summary>
		public bool IsEmpty => (_string?.Length ?? _bytes?.Length ?? 0) == 0;

		public string String => _string;

		public byte[] Bytes => _bytes;

		public StringOrBuffer(string str)
		{
			_string = str;
			_bytes = null;
		}

		public StringOrBuffer(byte[] bytes)
		{
			_string = null;
			_bytes = bytes;
		}

		internal byte[] GetBytes(Encoding encoding)
		{
			var bytes = _bytes;
			// A byte array is returned as is, not copied, so callers share the stored array; a
			// null string gives a fresh empty array.
			if (bytes != null)
				return _bytes;

			var str = _string;
			if (str == null)
				return new byte[0];

			// A null encoding falls back to StringFormat.DefaultEncoding, the same default
			// GetString and ToString use.
			if (encoding == null)
				encoding = StringFormat.DefaultEncoding;
			return encoding.GetBytes(str);
		}

		internal string GetString(Encoding encoding)
		{
			var str = _string;
			if (str != null)
				return _string;

			var bytes = _bytes;
			if (bytes == null)
				return string.Empty;

			if (encoding == null)
				encoding = StringFormat.DefaultEncoding;
			return encoding.GetString(bytes);
		}

		public override string ToString()
		{
			return GetString(null);
		}
	}

	/// <summary>
	/// Provides thread-specific storage for a value.
	/// </summary>
	/// <typeparam name="T">Specifies the type of thread-local data.</typeparam>
	internal class ThreadLocalStorageRef<T> : IDisposable
	{
		// a readonly cache of the function
		private readonly Func<int, TValue> _factory;
		private readonly ConcurrentDictionary<int, TValue> _dictionary;
		private readonly ConcurrentDictionary<int, Thread> _threads = new();
		private bool _disposed;

		/// <summary>
		/// Initializes a new instance of the <see cref="ThreadLocalStorageRef{T}"/> class.
		/// </summary>
		public ThreadLocalStorageRef()
		{
			// The parameterless constructor stores an empty TValue, so Value reads as default(T)
			// on first access from each thread.
			_factory = x => new TValue();
			_dictionary = new ConcurrentDictionary<int, TValue>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ThreadLocalStorageRef{T}"/> class.
		/// </summary>
		/// <param name="valueFactory">The function used to create end-user values.</param>
		public ThreadLocalStorageRef(Func<T> valueFactory)
		{
			if (valueFactory == null)
				throw new ArgumentNullException(nameof(valueFactory));

			// Exceptions thrown by valueFactory are stored instead of propagated, so every later
			// read of Value on that thread rethrows the same exception object until Clear, Reset
			// or the setter replaces it.
			_factory = x =>
			{
				try
				{
					var value = valueFactory();
					return value;
				}
				catch (Exception ex)
				{
					return ex;
				}
			};
			_dictionary = new ConcurrentDictionary<int, TValue>();
		}

		/// <summary>
		/// Value of the ThreadLocalStorage for the current thread.
		/// </summary>
		public T Value
		{
			get
			{
				AssertNotDisposed();

				// Values are keyed by the current thread's managed id; entries left by threads
				// that have ended are dropped before a thread first uses an id.
				return _dictionary.GetOrAdd(CurrentKey(), _factory).Value;
			}
			set
			{
				AssertNotDisposed();

				_dictionary[CurrentKey()] = value;
			}
		}

		#region Other properties and methods

		/// <summary>
		/// Gets the collection of all of the values currently stored by all of the threads where this instance has been accessed.
		/// </summary>
		public IList<T> Values
		{
			get
			{
				AssertNotDisposed();
				// Reading Values on any thread rethrows the first stored factory exception it
				// meets, and the returned list is a copy that later writes do not change.
				return _dictionary.Values.Select(x => x.Value).ToList();
			}
		}

		public bool HasValue
		{
			get
			{
				AssertNotDisposed();
				// True only after this thread has read or set Value since the last Clear or Reset;
				// a stored exception still counts as a value.
				return _dictionary.ContainsKey(CurrentKey());
			}
		}

		public void Dispose()
		{
			if (_disposed)
				return;

			// The flag is set after Dispose(true), so a repeat call returns early while any other
			// member throws ObjectDisposedException.
			this.Dispose(true);
			this._disposed = true;
			GC.SuppressFinalize(this);
		}

		public void Clear()
		{
			AssertNotDisposed();
			TValue value;
			_dictionary.TryRemove(CurrentKey(), out value);
		}

		public void Reset()
		{
			AssertNotDisposed();
			ResetCore();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				ResetCore();
		}

		#endregion Other properties and methods

		private void AssertNotDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().FullName);
		}

		private void ResetCore()
		{
			_dictionary.Clear();
		}

		private int CurrentKey()
		{
			var thread = Thread.CurrentThread;
			var key = thread.ManagedThreadId;
			Thread owner;
			if (_threads.TryGetValue(key, out owner) && owner == thread)
				return key;

			lock (_threads)
			{
				foreach (var pair in _threads)
				{
					if (pair.Value.IsAlive)
						continue;
					TValue stale;
					_dictionary.TryRemove(pair.Key, out stale);
					_threads.TryRemove(pair.Key, out owner);
				}
				_threads[key] = thread;
			}
			return key;
		}

		~ThreadLocalStorageRef()
		{
			// The finalizer passes false and leaves the dictionary alone, because it is a managed
			// object that may already be finalized.
			this.Dispose(false);
		}

		#region Nested class: TValue

		/// <summary>
		/// Holds either a value or a captured factory exception, filled through the implicit
		/// conversions; the Value getter rethrows the exception when one is present.
		/// </summary>
		private class TValue
		{
			T _value;
			Exception _exception;

			public T Value
			{
				get
				{
					var exception = ValueException;
					if (exception != null)
						throw exception;
					return _value;
				}
#pragma warning disable IDE0051 // Remove unused private members
				private set { _value = value; }
#pragma warning restore IDE0051 // Remove unused private members
			}

			private Exception ValueException
			{
				get { return _exception; }
				set { _exception = value; }
			}

			public static implicit operator TValue(T value)
			{
				return new TValue { Value = value };
			}

			public static implicit operator TValue(Exception exception)
			{
				return new TValue { ValueException = exception };
			}
		}

		#endregion Nested class: TValue
	}

	/// <summary>
	/// Meant for a using block: sets the thread-local value on creation and writes default(T) back
	/// on dispose, not the previous value, so nesting two scopes loses the outer value.
	/// </summary>
	internal struct TempThreadLocalValue<T> : IDisposable
	{
		private readonly ThreadLocal<T> _threadLocal;

		public TempThreadLocalValue(T value, ThreadLocal<T> threadLocal)
		{
			_threadLocal = threadLocal;
			threadLocal.Value = value;
		}

		void IDisposable.Dispose()
		{
			_threadLocal.Value = default(T);
		}
	}

	internal class ThreadPoolHelper
	{
		public static bool QueueUserWorkItem(WaitCallback callback, object state)
		{
			// Any exception from the callback is swallowed, so a failing work item never brings
			// down the process and its failure is silent; the return value only reports whether
			// queuing succeeded.
			return ThreadPool.QueueUserWorkItem(x =>
			{
				try
				{
					callback(state);
				}
				catch
				{
				}
			});
		}

		public static bool QueueUserWorkItem(WaitCallback callback)
		{
			return QueueUserWorkItem(callback, null);
		}
	}

	internal class ThreadSafeList<T> : IEnumerable<T>
	{
		#region public

		public ThreadSafeList()
		{
			_list = new List<T>();
			_syncRoot = new object();
		}

		public void Add(T item)
		{
			lock (_syncRoot)
			{
				_list.Add(item);
			}
		}

		public void AddRange(IEnumerable<T> collection)
		{
			lock (_syncRoot)
			{
				// The whole source is enumerated while holding the lock, so a slow or blocking
				// collection stalls every other caller.
				_list.AddRange(collection);
			}
		}

		public void Remove(T item)
		{
			lock (_syncRoot)
			{
				_list.Remove(item);
			}
		}

		public bool Contains(T item)
		{
			lock (_syncRoot)
			{
				return _list.Contains(item);
			}
		}

		public List<T> GetSnapshot()
		{
			lock (_syncRoot)
			{
				return new List<T>(_list);
			}
		}

		public int Count
		{
			get
			{
				lock (_syncRoot)
				{
					return _list.Count;
				}
			}
		}

		/// <summary>
		/// Removes from the front of the list, an O(n) shift, so this is FIFO order; on an empty
		/// list it returns an empty Optional rather than throwing.
		/// </summary>
		public Optional<T> Dequeue()
		{
			lock (_syncRoot)
			{
				if (_list.Count == 0)
					return Optional.Empty<T>();

				var firstItem = Optional.Of<T>(_list[0]);
				_list.RemoveAt(0);
				return firstItem;
			}
		}

		public T[] ToArray()
		{
			lock (_syncRoot)
			{
				return _list.ToArray();
			}
		}

		public IEnumerator<T> GetEnumerator()
		{
			// Enumerates a copy taken under the lock, so callers can change the list during
			// iteration without an InvalidOperationException, but will not see those changes.
			return GetSnapshot().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public T this[int index]
		{
			get
			{
				lock (_syncRoot)
				{
					return _list[index];
				}
			}
		}

		public void Clear()
		{
			lock (_syncRoot)
			{
				_list.Clear();
			}
		}

		#endregion public

		#region private, fields

		private readonly List<T> _list;
		private readonly object _syncRoot;

		#endregion private, fields
	}

	internal static class Linux
	{
		[DllImport("libc", EntryPoint = "readlink", SetLastError = true)]
		private static extern IntPtr readlink(IntPtr path, IntPtr buf, IntPtr bufsize);

		public static string readlink(string file)
		{
			var buffer_size = 32768;
			var buffer = new byte[buffer_size];
			var p1 = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			// readlink needs a NUL-terminated C path, hence the appended "\0"; both arrays are
			// pinned so the native code sees fixed addresses.
			var p2 = GCHandle.Alloc(StringFormat.DefaultEncoding.GetBytes(file + "\0"), GCHandleType.Pinned);

			try
			{
				var len = readlink(p2.AddrOfPinnedObject(), p1.AddrOfPinnedObject(), new IntPtr(buffer_size));
				var len32 = len.ToInt32();
				// readlink returns -1 on failure and errno is read through GetLastWin32Error,
				// which SetLastError = true makes available.
				if (len32 < 0 || len32 > buffer_size)
				{
					var error = Marshal.GetLastWin32Error();
					throw new IOException("readlink failed with error " + error + ".");
				}
				// readlink does not NUL-terminate its output, so only the first len32 bytes are
				// decoded.
				return StringFormat.DefaultEncoding.GetString(buffer, 0, len32);
			}
			finally
			{
				// Both handles are freed in finally so the buffers are unpinned even when readlink
				// fails.
				p1.Free();
				p2.Free();
			}
		}
	}
}

namespace przdo
{
	using System;
	using System.Collections.Generic;
	using System.Threading;

	/// <summary>
	/// An object pool that keeps a given number of objects alive and creates, cleans up
	/// and disposes its objects using the supplied delegates.
	/// </summary>
	internal class KeepAliveThreadPool<T0> : ObjectPool<T0>
	{
		private readonly Func<T0> _objectAllocFunc;
		private readonly Action<T0> _objectCleanUpFunc;
		private readonly Action<T0> _objectDisposeFunc;

		/// <summary>
		/// Initializes a new instance of the <see cref="KeepAliveThreadPool{T0}"/> class.
		/// </summary>
		/// <param name="keepAlivedNumberOfObjects">Amount of objects to be kept alive in the pool.</param>
		/// <param name="objectAllocFunc">Delegate that creates new object.</param>
		public KeepAliveThreadPool(int keepAlivedNumberOfObjects, Func<T0> objectAllocFunc) : base(keepAlivedNumberOfObjects)
		{
			if (objectAllocFunc == null)
				throw new ArgumentNullException(nameof(objectAllocFunc));

			_objectAllocFunc = objectAllocFunc;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="KeepAliveThreadPool{T0}"/> class.
		/// </summary>
		/// <param name="keepAlivedNumberOfObjects">Amount of objects to be kept alive in the pool.</param>
		/// <param name="objectAllocFunc">Delegate that creates new object.</param>
		/// <param name="objectCleanUpFunc">Delegate that cleans objects.</param>
		/// <param name="objectDisposeFunc">Delegate that disposes objects.</param>
		public KeepAliveThreadPool(int keepAlivedNumberOfObjects, Func<T0> objectAllocFunc, Action<T0> objectCleanUpFunc, Action<T0> objectDisposeFunc) : this(keepAlivedNumberOfObjects, objectAllocFunc)
		{
			_objectCleanUpFunc = objectCleanUpFunc;
			_objectDisposeFunc = objectDisposeFunc;
		}

		/// <summary>
		/// Cleans unused objects in pool.
		/// </summary>
		/// <param name="objectInstance">Object to be cleaned.</param>
		protected override void ObjectCleanUp(T0 objectInstance)
		{
			// The cleanup and dispose delegates are optional; when null, these steps do nothing.
			_objectCleanUpFunc?.Invoke(objectInstance);
		}

		/// <summary>
		/// Creates new object in pool.
		/// </summary>
		protected override T0 CreateNewObject()
		{
			// Calls the allocation delegate each time; the constructor rejects a null one, so this
			// never meets a null delegate.
			return _objectAllocFunc();
		}

		/// <summary>
		/// Disposes unused objects in pool.
		/// </summary>
		/// <param name="objectInstance">Object to be disposed.</param>
		protected override void DisposeObject(T0 objectInstance)
		{
			_objectDisposeFunc?.Invoke(objectInstance);
		}
	}
}
