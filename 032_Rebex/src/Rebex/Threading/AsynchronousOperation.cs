using System;
using System.ComponentModel;
using System.Threading;

namespace Rebex.Threading
{
	/// <summary>
	/// Encapsulates the handling of events fired from an asynchronous methods being invoked.
	/// </summary>
	internal class AsynchronousOperation : IDisposable
	{
		private readonly AsyncOperation _operation;
		private ManualResetEvent _signal;
		private bool _completed;

		/// <summary>
		/// Initializes new instance of <see cref="AsynchronousOperation"/> class.
		/// </summary>
		internal AsynchronousOperation()
		{
			_operation = AsyncOperationManager.CreateOperation(this);
		}

		/// <summary>
		/// Gets a value indicating whether the current synchronization context is a default context.
		/// </summary>
		private bool IsDefaultContext
		{
			get
			{
				// Plain SynchronizationContext or none means there is no UI thread to marshal to,
				// so callbacks run on the caller.
				return _operation.SynchronizationContext == null || _operation.SynchronizationContext.GetType() ==
					typeof(SynchronizationContext);
			}
		}

		private void CheckCompleted()
		{
			if (_completed)
			{
				throw new InvalidOperationException("Operation already completed.");
			}
		}

		/// <summary>
		/// Ends lifetime of an asynchronous operation.
		/// </summary>
		/// <typeparam name="T">Event argument type.</typeparam>
		/// <param name="suppressContext">Request to suppress context.</param>
		/// <param name="d">The delegate to call when the asynchronous operation completes.</param>
		/// <param name="args">Event args to be passed into handler.</param>
		public void PostOperationCompleted<T>(bool suppressContext, AsyncCompletedDelegate<T> d, T args) where T : AsyncCompletedEventArgs
		{
			// Completion can happen only once; after it, every Post and Call throws.
			CheckCompleted();
			if (suppressContext || IsDefaultContext)
			{
				d.Invoke(args);
			}
			else
			{
				_operation.PostOperationCompleted(PostOperationCompletedProxy<T>, new object[] { d, args });
			}
			// Marked complete only after dispatch; if the delegate throws while invoked directly,
			// the operation stays open.
			_completed = true;
		}

		private static void PostOperationCompletedProxy<T>(object state) where T : AsyncCompletedEventArgs
		{
			object[] parameters = (object[])state;
			AsyncCompletedDelegate<T> d = (AsyncCompletedDelegate<T>)parameters[0];
			T args = (T)parameters[1];
			d.Invoke(args);
		}

		/// <summary>
		/// Invokes progress notification in a thread-safe way.
		/// </summary>
		/// <typeparam name="T">Event argument type.</typeparam>
		/// <param name="d">Delegate to callback.</param>
		/// <param name="args">Event args to be passed into handler.</param>
		public void Post<T>(CallbackDelegate<T> d, T args) where T : EventArgs
		{
			CheckCompleted();
			if (IsDefaultContext)
			{
				d(args);
				return;
			}
			_operation.Post(PostProxy<T>, new object[] { d, args, null });
		}

		/// <summary>
		/// Invokes progress notification in a thread-safe way.
		/// </summary>
		/// <typeparam name="T">Event argument type.</typeparam>
		/// <param name="d">Delegate to callback.</param>
		/// <param name="sender">Sender object.</param>
		/// <param name="args">Event args to be passed into handler.</param>
		public void Post<T>(EventHandler<T> d, object sender, T args) where T : EventArgs
		{
			CheckCompleted();
			if (IsDefaultContext)
			{
				d.Invoke(sender, args);
				return;
			}
			_operation.Post(PostEventHandlerProxy<T>, new object[] { d, sender, args, null });
		}

		/// <summary>
		/// Notifies about an event in a thread-safe way. Blocks the calling thread until the event callback completes.
		/// </summary>
		/// <typeparam name="T">Event argument type.</typeparam>
		/// <param name="d">Delegate to callback.</param>
		/// <param name="args">Event args to be passed into handler.</param>
		public void Call<T>(CallbackDelegate<T> d, T args) where T : EventArgs
		{
			CheckCompleted();
			if (IsDefaultContext)
			{
				d(args);
				return;
			}
			// One event is reused across Call invocations; Reset clears the previous signal.
			if (_signal == null)
			{
				_signal = new ManualResetEvent(false);
			}
			else
			{
				_signal.Reset();
			}
			_operation.Post(PostProxy<T>, new object[] { d, args, _signal });
			// Blocks until the context runs the handler; from the context's own thread this
			// deadlocks.
			_signal.WaitOne();
		}

		/// <summary>
		/// Notifies about an event in a thread-safe way. Blocks the calling thread until the event callback completes.
		/// </summary>
		/// <typeparam name="T">Event argument type.</typeparam>
		/// <param name="d">Delegate to callback.</param>
		/// <param name="sender">Sender object.</param>
		/// <param name="args">Event args to be passed into handler.</param>
		public void Call<T>(EventHandler<T> d, object sender, T args) where T : EventArgs
		{
			CheckCompleted();
			if (IsDefaultContext)
			{
				d.Invoke(sender, args);
				return;
			}
			if (_signal == null)
			{
				_signal = new ManualResetEvent(false);
			}
			else
			{
				_signal.Reset();
			}
			_operation.Post(PostEventHandlerProxy<T>, new object[] { d, sender, args, _signal });
			_signal.WaitOne();
		}

		private static void PostProxy<T>(object state) where T : EventArgs
		{
			object[] parameters = (object[])state;
			CallbackDelegate<T> d = (CallbackDelegate<T>)parameters[0];
			T args = (T)parameters[1];
			// The signal is set even if the handler throws, so the thread waiting in Call is
			// released.
			ManualResetEvent signal = (ManualResetEvent)parameters[2];
			try
			{
				d.Invoke(args);
			}
			finally
			{
				// Post passes null, so only Call waits for this signal.
				if (signal != null)
					signal.Set();
			}
		}

		private static void PostEventHandlerProxy<T>(object state) where T : EventArgs
		{
			object[] parameters = (object[])state;
			EventHandler<T> d = (EventHandler<T>)parameters[0];
			object sender = parameters[1];
			T args = (T)parameters[2];
			ManualResetEvent signal = (ManualResetEvent)parameters[3];
			try
			{
				d.Invoke(sender, args);
			}
			finally
			{
				if (signal != null)
					signal.Set();
			}
		}

		#region IDisposable

		/// <summary>
		/// Disposes the objects.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && _signal != null)
			{
				_signal.Close();
			}
			// The handle is dropped even when not disposing; a later Call creates a new one.
			_signal = null;
		}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion IDisposable
	}
}
