/*
 * Runs a delegate or reflected method on a background thread and exposes it as an IAsyncResult.
 * The caller builds the object, calls Start to hand Runner to a small static thread pool, and
 * later calls Finish. Finish waits for completion and returns the method's result, or the
 * exception it threw as a value instead of rethrowing. Pool threads are reused and exit after 30
 * seconds without work.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Threading;

namespace Rebex.Net
{
	internal class RebexAsyncResult : IAsyncResult
	{
		readonly object _target;
		readonly AsyncCallback _callback;
		readonly string _name;
		readonly MethodInfo _method;
		readonly object _state;
		readonly object[] _params;
		ManualResetEvent _resetEvent = new ManualResetEvent(false);
		Thread _thread;
		object _result;
		Exception _error;
		int _completed;
		int _closed;

		/// <summary>
		/// Calls the delegate through its Invoke method, so parameters must match the delegate's
		/// signature.
		/// </summary>
		public RebexAsyncResult(string name, Delegate invoke, AsyncCallback callback, object state, params object[] parameters)
		{
			_name = name;
			_method = invoke.GetType().GetMethod("Invoke");
			_target = invoke;
			_callback = callback;
			_state = state;
			_params = parameters;
		}

		public RebexAsyncResult(object target, MethodInfo method, AsyncCallback callback, object state, params object[] parameters)
		{
			_name = method.Name;
			_method = method;
			_target = target;
			_callback = callback;
			_state = state;
			_params = parameters;

			// Only the number of parameters is checked, not their types.
			if (_method.GetParameters().Length != _params.Length)
				throw new NotSupportedException(string.Format(
					CultureInfo.InvariantCulture, 
					"Unable to asynchronously call non-existant method {0}.",
					_name));
		}

		public void Start()
		{
			_thread = SimpleThreadPool.Start(Runner);
		}

		class SimpleThreadPool
		{
			class ThreadInfo
			{
				public readonly Thread Thread;
				public ThreadStart Operation;
				public readonly ManualResetEvent Signal;

				public ThreadInfo()
				{
					Thread = new Thread(Runner);
					Signal = new ManualResetEvent(false);
					Thread.IsBackground = true;
					Thread.Name = "Asynchronous method runner.";
				}
			}

			static readonly object _sync = new object();
			static readonly ArrayList _threads = new ArrayList();

			/// <summary>
			/// Reuses the first thread with no pending operation, or else creates and starts a new
			/// one. The new thread's Runner cannot look itself up until this lock is released, and
			/// by then Operation and Signal are set.
			/// </summary>
			public static Thread Start(ThreadStart start)
			{
				lock (_sync)
				{
					ThreadInfo ti = null;
					for (int i = 0; i < _threads.Count; i++)
					{
						ti = (ThreadInfo)_threads[i];
						if (ti.Operation == null)
							break;
						ti = null;
					}

					if (ti == null)
					{
						ti = new ThreadInfo();
						_threads.Add(ti);
						ti.Thread.Start();
					}

					ti.Operation = start;
					ti.Signal.Set();
					return ti.Thread;
				}
			}

			static void Runner()
			{
				ThreadInfo ti = null;

				lock (_sync)
				{
					for (int i = 0; i < _threads.Count; i++)
					{
						ti = (ThreadInfo)_threads[i];
						if (ti.Thread == Thread.CurrentThread)
							break;
						ti = null;
					}
				}

				if (ti == null)
					return;

				while (true)
				{
					// Returns on the signal or after 30 s; finding no operation then removes this
					// thread from the pool and ends it.
					ti.Signal.WaitOne(30000 /* 0.5 min */, false);

					ThreadStart operation;
					lock (_sync)
					{
						operation = ti.Operation;
						if (operation == null)
						{
							ti.Signal.Close();
							_threads.Remove(ti);
							return;
						}
					}

					operation();

					// Clearing Operation under the lock marks the thread free for Start, and the
					// reset makes the next wait block.
					lock (_sync)
					{
						ti.Operation = null;
						ti.Signal.Reset();
					}
				}
			}
		}

		/// <summary>
		/// A TargetInvocationException from reflection is unwrapped to the method's own exception.
		/// </summary>
		void Runner()
		{
			try
			{
				_result = _method.Invoke(_target, _params);
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null)
					_error = e.InnerException;
				else
					_error = e;
			}
			finally
			{
				// Completion is published before the callback runs, so the callback sees
				// IsCompleted true and can call Finish without blocking.
				Interlocked.Exchange(ref _completed, 1);
				_resetEvent.Set();

				if (_callback != null)
					_callback(this);
			}
		}

		/// <summary>
		/// Throws ArgumentException when the method name, return type or target differ from the
		/// ones the result was created with.
		/// </summary>
		public object Finish(object obj, MethodInfo method)
		{
			if (_method.Name != method.Name
				|| _method.ReturnType != method.ReturnType
				|| _target != obj)
			{
				throw new ArgumentException(string.Format(
					CultureInfo.InvariantCulture,
					"The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.",
					method.Name));
			}

			return Finish();
		}

		public object Finish(object obj)
		{
			return Finish();
		}

		/// <summary>
		/// May run once per result, and a second call throws InvalidOperationException. It closes
		/// the wait handle afterwards, and callers must test whether the returned object is an
		/// Exception.
		/// </summary>
		public object Finish()
		{
			if (Interlocked.Exchange(ref _closed, 1) != 0)
			{
				throw new InvalidOperationException(string.Format(
					CultureInfo.InvariantCulture,
					"End{0} can only be called once for each asynchronous operation.",
					_name));
			}

			_resetEvent.WaitOne();

			_resetEvent.Close();
			if (_error != null)
				return _error;
			return _result;
		}

		#region IAsyncResult Members

		internal string Name { get { return _name; } }

		public object AsyncState
		{
			get
			{
				return _state;
			}
		}

		public WaitHandle AsyncWaitHandle
		{
			get
			{
				return _resetEvent;
			}

		}

		public bool CompletedSynchronously
		{
			get
			{
				return false;
			}
		}

		public bool IsCompleted
		{
			get
			{
				// CompareExchange with equal values is an atomic read of the flag.
				return Interlocked.CompareExchange(ref _completed, 0, 0) != 0;
			}
		}

		public Thread AsyncThread
		{
			get
			{
				// The pool thread that ran the call, which may later run other operations.
				return _thread;
			}
		}

		#endregion
	}
}
