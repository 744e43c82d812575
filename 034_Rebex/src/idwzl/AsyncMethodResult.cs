/*
 * Runs one delegate or reflected method in the background and reports its outcome through
 * IAsyncResult. A constructor captures the target, method and arguments, and Start hands Run to
 * vkrwi.zeoyy. Run invokes the method, stores the return value or the exception, marks completion,
 * signals the event and then calls the callback. End or GetResult waits on that event and hands
 * back the outcome. An atomic flag lets only the first of these calls through.
 */
using System;
using System.Reflection;
using System.Threading;

namespace idwzl
{
	internal class AsyncMethodResult : IAsyncResult, IDisposable
	{
		/// <summary>
		/// The delegate itself in the first constructor, or the instance passed to Invoke in the
		/// second.
		/// </summary>
		private readonly object target;

		private readonly string methodName;

		/// <summary>
		/// For a delegate this is its type's Invoke method, so Run calls the delegate with the
		/// stored arguments.
		/// </summary>
		private readonly MethodInfo method;

		private readonly object[] arguments;

		private readonly AsyncCallback callback;

		private readonly object state;

		/// <summary>
		/// Written by Run and read by GetResult only after waiting on waitHandle.
		/// </summary>
		private object result;

		private Exception error;

		/// <summary>
		/// 0 until Run finishes, then 1; CompareExchange with 0,0 reads it atomically without
		/// changing it.
		/// </summary>
		private int completed;

		private int ended;

		/// <summary>
		/// Stays unsignaled until Run's finally block; set to null by Dispose.
		/// </summary>
		private ManualResetEvent waitHandle = new ManualResetEvent(false);

		public object AsyncState => state;

		public WaitHandle AsyncWaitHandle => waitHandle;

		public bool CompletedSynchronously => false;

		public bool IsCompleted => Interlocked.CompareExchange(ref completed, 0, 0) != 0;

		public bool IsDisposed => waitHandle == null;

		public string MethodName => methodName;

		/// <summary>
		/// Unlike the other constructor, this one does not check the argument count; a mismatch
		/// surfaces as the stored error once Run invokes.
		/// </summary>
		public AsyncMethodResult(string name, Delegate handler, AsyncCallback callback, object state, params object[] args)
		{
			methodName = name;
			method = handler.GetType().GetMethod("Invoke");
			target = handler;
			this.callback = callback;
			this.state = state;
			arguments = args;
		}

		public AsyncMethodResult(object instance, MethodInfo methodInfo, AsyncCallback callback, object state, params object[] args)
		{
			methodName = methodInfo.Name;
			method = methodInfo;
			target = instance;
			this.callback = callback;
			this.state = state;
			arguments = args;
			// Example: a two-parameter method given three arguments fails here, before anything
			// runs.
			if (method.GetParameters().Length != arguments.Length)
			{
				throw new NotSupportedException(buqhy.hzwmp("Unable to asynchronously call non-existent method {0}.", methodName));
			}
		}

		public void Start()
		{
			// A false return means Run was not started, so this throws and the event is never set.
			if (!vkrwi.zeoyy(new WaitCallback(Run), null))
			{
				throw new NotSupportedException("Unable to start asynchronous operation.");
			}
		}

		public object End(object instance, MethodInfo methodInfo)
		{
			// Compares only name, return type and target reference, so a result from another
			// instance fails even for the same method.
			if (method.Name != methodInfo.Name || method.ReturnType != methodInfo.ReturnType || target != instance)
			{
				throw new ArgumentException(buqhy.hzwmp("The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", methodInfo.Name));
			}
			return GetResult();
		}

		public object End(object instance)
		{
			return GetResult();
		}

		public object GetResult()
		{
			// Exchange returns the previous value, so the first call sees 0 and any later call
			// throws.
			if (Interlocked.Exchange(ref ended, 1) != 0)
			{
				throw new InvalidOperationException(buqhy.hzwmp("End{0} can only be called once for each asynchronous operation.", methodName));
			}
			// After Dispose the handle is null, so there is no wait and the fields are read as
			// they stand.
			if (waitHandle != null)
			{
				waitHandle.WaitOne();
				waitHandle.Close();
			}
			if (error != null)
			{
				// The exception is returned, not thrown, so callers must check whether the result
				// is an Exception.
				return error;
			}
			return result;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && !IsDisposed)
			{
				waitHandle.Close();
				waitHandle = null;
			}
		}

		private void Run(object unused)
		{
			try
			{
				result = method.Invoke(target, arguments);
			}
			catch (Exception ex)
			{
				// Reflection wraps the method's own exception in TargetInvocationException;
				// unwrapping stores the original.
				if (ex is TargetInvocationException && ex.InnerException != null)
				{
					error = ex.InnerException;
				}
				else
				{
					error = ex;
				}
			}
			finally
			{
				// The flag is set before the event, so any woken waiter sees IsCompleted true; the
				// callback runs last and can call End without blocking.
				Interlocked.Exchange(ref completed, 1);
				waitHandle.Set();
				if (callback != null)
				{
					callback(this);
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
