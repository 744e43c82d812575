/*
 * Delivers callbacks either directly on the calling thread or through an AsyncOperation captured
 * at construction, depending on the synchronization context it recorded. Completion callbacks go
 * through PostOperationCompleted and ordinary events through Post, each packed into an object
 * array that the matching static Dispatch method unpacks by position. The AndWait variants also
 * block the caller on a reused ManualResetEvent, which the dispatch method sets once the handler
 * returns.
 */
namespace Callbacks
{
	using System;
	using System.ComponentModel;
	using System.Threading;

	/// <summary>
	/// Encapsulates management of events in multi-threaded environment.
	/// </summary>
	internal class AsyncEventRaiser : IDisposable
	{
		private readonly AsyncOperation operation;
		private ManualResetEvent waitEvent;

		internal AsyncEventRaiser()
		{
			// Captures the current SynchronizationContext, so the instance must be created on the
			// thread whose context should receive the callbacks.
			this.operation = AsyncOperationManager.CreateOperation(this);
		}

		private bool IsFreeThreaded
		{
			get
			{
				// A null context or the plain base SynchronizationContext has no thread affinity,
				// so callbacks then run synchronously on the caller's thread.
				bool result = this.operation.SynchronizationContext == null ||
					this.operation.SynchronizationContext.GetType() == typeof(SynchronizationContext);

				return result;
			}
		}

		public void RaiseCompleted<T>(AsyncCompletedCallback<T> callback, T e) where T : AsyncCompletedEventArgs
		{
			if (this.IsFreeThreaded)
			{
				callback(e);
			}
			else
			{
				// The array layout {callback, e} must match the indexes DispatchCompleted reads.
				this.operation.PostOperationCompleted(DispatchCompleted<T>, new object[] { callback, e });
			}
		}

		private static void DispatchCompleted<T>(object state) where T : AsyncCompletedEventArgs
		{
			object[] args = (object[])state;

			AsyncCompletedCallback<T> method = (AsyncCompletedCallback<T>)args[0];

			T e = (T)args[1];

			method(e);
		}

		public void RaiseEvent<T>(EventArgsCallback<T> callback, T e) where T : EventArgs
		{
			if (this.IsFreeThreaded)
			{
				callback(e);
			}
			else
			{
				// The null third slot means no caller waits, so DispatchEvent skips signalling.
				this.operation.Post(DispatchEvent<T>, new object[] { callback, e, null });
			}
		}

		private static void DispatchEvent<T>(object state) where T : EventArgs
		{
			object[] args = (object[])state;

			EventArgsCallback<T> method = (EventArgsCallback<T>)args[0];

			T e = (T)args[1];

			ManualResetEvent manualEvent = (ManualResetEvent)args[2];

			try
			{
				method(e);
			}
			finally
			{
				// Setting the event in finally releases a waiting caller even when the handler
				// throws.
				if (manualEvent != null)
				{
					manualEvent.Set();
				}
			}
		}

		public void RaiseEvent<T>(EventHandler<T> handler, object sender, T e) where T : EventArgs
		{
			if (this.IsFreeThreaded)
			{
				handler(sender, e);
			}
			else
			{
				// The slots hold handler, sender, args and wait event, matching
				// DispatchEventHandler's indexes.
				this.operation.Post(DispatchEventHandler<T>, new object[] { handler, sender, e, null });
			}
		}

		private static void DispatchEventHandler<T>(object state) where T : EventArgs
		{
			object[] args = (object[])state;

			EventHandler<T> method = (EventHandler<T>)args[0];

			object sender = args[1];

			T e = (T)args[2];

			ManualResetEvent manualEvent = (ManualResetEvent)args[3];

			try
			{
				method(sender, e);
			}
			finally
			{
				if (manualEvent != null)
				{
					manualEvent.Set();
				}
			}
		}

		public void RaiseEventAndWait<T>(EventArgsCallback<T> callback, T e) where T : EventArgs
		{
			if (this.IsFreeThreaded)
			{
				callback(e);
			}
			else
			{
				// The event is created on first use and reused; Reset clears the signal left by
				// the previous wait.
				if (this.waitEvent == null)
				{
					this.waitEvent = new ManualResetEvent(false);
				}
				else
				{
					this.waitEvent.Reset();
				}

				this.operation.Post(DispatchEvent<T>, new object[] { callback, e, this.waitEvent });

				// Blocks until the posted handler has run on the context's thread.
				this.waitEvent.WaitOne();
			}
		}

		public void RaiseEventAndWait<T>(EventHandler<T> handler, object sender, T e) where T : EventArgs
		{
			if (this.IsFreeThreaded)
			{
				handler(sender, e);
			}
			else
			{
				if (this.waitEvent == null)
				{
					this.waitEvent = new ManualResetEvent(false);
				}
				else
				{
					this.waitEvent.Reset();
				}

				this.operation.Post(DispatchEventHandler<T>, new object[] { handler, sender, e, this.waitEvent });

				this.waitEvent.WaitOne();
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && this.waitEvent != null)
			{
				this.waitEvent.Close();
			}

			// The field is cleared even when not disposing, so later waits would create a fresh
			// event.
			this.waitEvent = null;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
