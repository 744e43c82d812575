/*
 * Delivers callbacks and completion notices to the synchronization context captured when the
 * object is created. Each call first checks that completion has not yet been posted. A null or
 * plain base context runs the delegate at once on the calling thread; any other context gets the
 * delegate queued through AsyncOperation. Post returns at once, while Call blocks until the queued
 * delegate finishes. PostOperationCompleted is the last allowed call.
 */
namespace Rebex.Threading
{
	using System;
	using System.ComponentModel;
	using System.Threading;

	internal delegate void AsyncCompletedDelegate<T>(T arg) where T : AsyncCompletedEventArgs;
	internal delegate void CallbackDelegate<T>(T arg) where T : EventArgs;

	internal class AsynchronousOperation : IDisposable
	{
		private readonly AsyncOperation _operation;
		private ManualResetEvent _signal;
		private bool _completed;

		internal AsynchronousOperation()
		{
			// CreateOperation captures the context current on the constructing thread, so every
			// later post goes to that context.
			_operation = AsyncOperationManager.CreateOperation(this);
		}

		/// <summary>
		/// A null context or a plain SynchronizationContext has no thread affinity, so callbacks
		/// run directly instead of being posted.
		/// </summary>
		private bool IsDefaultContext
		{
			get
			{
				return ((_operation.SynchronizationContext == null) ||
						(_operation.SynchronizationContext.GetType() == typeof(SynchronizationContext)));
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
		/// _completed is set only after d returns or the post is queued, so if d throws
		/// synchronously the operation stays open; after success, any further call throws
		/// InvalidOperationException.
		/// </summary>
		public void PostOperationCompleted<T>(bool suppressContext, AsyncCompletedDelegate<T> d, T args) where T : AsyncCompletedEventArgs
		{
			CheckCompleted();
			
			// run synchronously when:
			// -- explicitly required
			// -- in default context
			if (suppressContext || IsDefaultContext)
			{
				d(args);
			}
			else
			{
				// The delegate and args go in a two-element array that PostOperationCompletedProxy
				// unpacks in the same order.
				_operation.PostOperationCompleted(PostOperationCompletedProxy<T>, new object[] { d, args });
			}

			_completed = true;
		}

		private static void PostOperationCompletedProxy<T>(object state) where T : AsyncCompletedEventArgs
		{
			object[] parameters = (object[])state;

			AsyncCompletedDelegate<T> d = (AsyncCompletedDelegate<T>)parameters[0];
			T args = (T)parameters[1];

			d(args);
		}

		public void Post<T>(CallbackDelegate<T> d, T args) where T : EventArgs
		{
			CheckCompleted();

			// run synchronously when in default context
			if (IsDefaultContext)
			{
				d(args);
				return;
			}

			// The null third slot tells PostProxy that nothing is waiting, so Post returns without
			// blocking.
			_operation.Post(PostProxy<T>, new object[] { d, args, null });
		}

		public void Post<T>(EventHandler<T> d, object sender, T args) where T : EventArgs
		{
			CheckCompleted();

			// run synchronously when in default context
			if (IsDefaultContext)
			{
				d(sender, args);
				return;
			}

			_operation.Post(PostEventHandlerProxy<T>, new object[] { d, sender, args, null });
		}

		public void Call<T>(CallbackDelegate<T> d, T args) where T : EventArgs
		{
			CheckCompleted();

			// run synchronously when in default context
			if (IsDefaultContext)
			{
				d(args);
				return;
			}

			// One event is created on first use and reset for each later Call, so a single handle
			// is reused.
			if (_signal == null)
			{
				_signal = new ManualResetEvent(false);
			}
			else
			{
				_signal.Reset();
			}

			_operation.Post(PostProxy<T>, new object[] { d, args, _signal });

			// Blocks until the callback finishes, whether it returns or throws.
			_signal.WaitOne();
		}

		public void Call<T>(EventHandler<T> d, object sender, T args) where T : EventArgs
		{
			CheckCompleted();

			// run synchronously when in default context
			if (IsDefaultContext)
			{
				d(sender, args);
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

			CallbackDelegate<T> d = (CallbackDelegate<T>) parameters[0];
			T args = (T) parameters[1];

			// The signal is set only after the callback returns or throws, which is what lets Call
			// wait for completion.
			ManualResetEvent signal = (ManualResetEvent)parameters[2];

			try
			{
				d(args);
			}
			finally
			{
				if (signal != null)
				{
					signal.Set();
				}
			}
		}

		/// <summary>
		/// The array order (delegate, sender, args, signal) must match the arrays built by the
		/// EventHandler overloads of Post and Call.
		/// </summary>
		private static void PostEventHandlerProxy<T>(object state) where T : EventArgs
		{
			object[] parameters = (object[])state;

			EventHandler<T> d = (EventHandler<T>)parameters[0];
			object sender = parameters[1];
			T args = (T)parameters[2];

			ManualResetEvent signal = (ManualResetEvent)parameters[3];

			try
			{
				d(sender, args);
			}
			finally
			{
				if (signal != null)
				{
					signal.Set();
				}
			}
		}

		/// <summary>
		/// Closes the event used by Call, and _signal becomes null, so a later Call would create a
		/// new one.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && (_signal != null))
			{
				_signal.Close();
			}

			_signal = null;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
