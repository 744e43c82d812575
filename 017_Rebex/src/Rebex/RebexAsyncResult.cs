using System;
using System.Reflection;
using System.Threading;

namespace Rebex
{
	/// <summary>
	/// An IAsyncResult facility built to be reusable and safe for general uses compared to the .NET Framework implementation.
	/// </summary>
	internal class RebexAsyncResult : IAsyncResult, IDisposable
	{
		/// <summary>
		/// Create a new async result to specify a delegate to invoke on another thread.
		/// </summary>
		public RebexAsyncResult(string name, Delegate invoke, AsyncCallback callback, object state, params object[] parameters)
		{
			_name = name;
			// The delegate's own Invoke method is called with the delegate as its target, so any
			// delegate type works.
			_method = invoke.GetType().GetMethod("Invoke");
			_target = invoke;
			_callback = callback;
			_state = state;
			_params = parameters;
		}

		/// <summary>
		/// Create a new async result to specify a method and an object on which the method will be invoked on another thread.
		/// Throws an exception if the number of parameters does not match the method.
		/// </summary>
		public RebexAsyncResult(object target, MethodInfo method, AsyncCallback callback, object state, params object[] parameters)
		{
			_name = method.Name;

			_method = method;
			_target = target;
			_callback = callback;
			_state = state;
			_params = parameters;

			// Only the parameter count is checked here; argument type mismatches surface later as
			// the operation's error.
			if (_method.GetParameters().Length != _params.Length)
			{
				throw new NotSupportedException(string.Format(
					Common.Culture,
					"Unable to asynchronously call non-existent method {0}.", _name));
			}
		}

		public object AsyncState => _state;

		public WaitHandle AsyncWaitHandle => _resetEvent;

		public bool CompletedSynchronously => false;

		/// <summary>
		/// CompareExchange with equal values is an atomic read of the flag that Runner sets.
		/// </summary>
		public bool IsCompleted => Interlocked.CompareExchange(ref _completed, 0, 0) != 0;

		/// <summary>True if the class has been correctly disposed</summary>
		public bool IsDisposed => _resetEvent == null;

		/// <summary>Returns the name of the method invoked</summary>
		internal string Name => _name;

		/// <summary>	
		/// Start execution on a new thread.
		/// </summary>
		public void Start()
		{
			if (!ThreadPool.QueueUserWorkItem(new WaitCallback(Runner)))
				throw new NotSupportedException("Unable to start asynchronous operation.");
		}

		/// <summary>
		/// Finishes async invocation by waiting, unpacking the result and cleaning up.
		/// </summary>
		/// <exception cref="ArgumentException">Method invoked and method that created the IAsyncResult do not
		/// have the same name or return type, or the target object differs.</exception>
		/// <exception cref="InvalidOperationException">The result was already obtained by a previous call to Finish().</exception>
		public object Finish(object obj, MethodInfo method)
		{
			// The target is compared by reference, so End must be called on the same object that
			// started the operation.
			if (_method.Name != method.Name || _method.ReturnType != method.ReturnType || _target != obj)
			{
				throw new ArgumentException(string.Format(
					Common.Culture,
					"The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.",
					method.Name));
			}

			return Finish();
		}

		/// <summary>
		/// Convenience method that allows us to use one-param Finish() when it is obvious which method
		/// started the operation in the first place.
		/// </summary>
		public object Finish(object obj)
		{
			return Finish();
		}

		public object Finish()
		{
			// Atomically claims the result, so a second or concurrent Finish throws instead of
			// waiting on a closed handle.
			if (Interlocked.Exchange(ref _closed, 1) != 0)
			{
				throw new InvalidOperationException(string.Format(
					Common.Culture,
					"End{0} can only be called once for each asynchronous operation.",
					_name));
			}

			if (_resetEvent != null)
			{
				//Wait for handle and close after.
				_resetEvent.WaitOne();
				_resetEvent.Close();
			}

			// A failed call hands back its exception as the return value, so callers must check
			// the type of the result.
			if (_error != null)
				return _error;

			object result = _result;

			return result;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && !IsDisposed)
			{
				//Close waithandle
				_resetEvent.Close();
				_resetEvent = null;
			}
		}

		/// <summary>
		/// Internal method is used to run any delegate on a separate thread.
		/// </summary>
		private void Runner(object state)
		{
			try
			{
				_result = _method.Invoke(_target, _params);
			}
			catch (Exception e)
			{
				// Reflection wraps the method's own exception; unwrapping it gives the caller the
				// original exception.
				if (e is TargetInvocationException && e.InnerException != null)
					_error = e.InnerException;
				else
					_error = e;
			}
			finally
			{
				// The flag and the event are set before the callback, so the callback can call
				// Finish without blocking.
				Interlocked.Exchange(ref _completed, 1);
				_resetEvent.Set();

				if (_callback != null)
					_callback(this);
			}
		}

		private readonly object _target;
		private readonly string _name;
		private readonly MethodInfo _method;
		private readonly object[] _params;
		private readonly AsyncCallback _callback;
		private readonly object _state;
		private object _result;
		private Exception _error;
		private int _completed = 0;
		private int _closed = 0;
		private ManualResetEvent _resetEvent = new ManualResetEvent(false);

		/// <summary>
		/// Dispose() method for IDisposable
		/// </summary>

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}

}
