/*
 * Delivers event and completion callbacks either on the calling thread or through the
 * synchronization context captured when the instance is created. Each Raise method checks
 * CanInvokeDirectly first. When it has to post, it packs its delegate and arguments into an object
 * array, and a static Invoke method unpacks that array by the same slot order. The wait variants
 * also put the shared ManualResetEvent into the array and block until the posted handler sets it.
 * RaiseCompleted posts through PostOperationCompleted, which ends the AsyncOperation, so it
 * belongs after every other posted call.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace Callbacks
{
	internal class AsyncEventRaiser : IDisposable
	{
		private readonly AsyncOperation asyncOperation;
		private ManualResetEvent waitHandle;

		/// <summary>
		/// True when there is no context, or when the context is exactly the base
		/// SynchronizationContext, whose posts would only go to the thread pool; any derived
		/// context, such as a UI one, forces posting.
		/// </summary>
		private bool CanInvokeDirectly
		{
			get
			{
				if (asyncOperation.SynchronizationContext != null)
				{
					return asyncOperation.SynchronizationContext.GetType() == typeof (SynchronizationContext);
				}
				return true;
			}
		}

		internal AsyncEventRaiser()
		{
			// CreateOperation captures the current thread's SynchronizationContext, so the
			// instance must be created on the thread whose context should receive the callbacks.
			asyncOperation = AsyncOperationManager.CreateOperation(this);
		}

		public void RaiseCompleted<T>(AsyncCompletedCallback<T> callback, T args) where T : AsyncCompletedEventArgs
		{
			if (CanInvokeDirectly)
			{
				callback(args);
			}
			else
			{
				asyncOperation.PostOperationCompleted(InvokeCompletedCallback<T>, new object[2]
				{
					 callback,
					 args
				});
			}
		}

		private static void InvokeCompletedCallback<T>(object state) where T : AsyncCompletedEventArgs
		{
			object[] values = (object[])state;
			AsyncCompletedCallback<T> callback = (AsyncCompletedCallback<T>)values[0];
			T args = (T)values[1];
			callback(args);
		}

		public void RaiseEvent<T>(EventCallback<T> callback, T args) where T : EventArgs
		{
			if (CanInvokeDirectly)
			{
				callback(args);
			}
			else
			{
				asyncOperation.Post(InvokeCallback<T>, new object[3]
				{
					 callback,
					 args,
					 null
				});
			}
		}

		private static void InvokeCallback<T>(object state) where T : EventArgs
		{
			object[] values = (object[])state;
			EventCallback<T> callback = (EventCallback<T>)values[0];
			T args = (T)values[1];
			// The handle is set only after the callback returns or throws, so a waiting caller
			// resumes once the handler has finished.
			ManualResetEvent handle = (ManualResetEvent)values[2];
			try
			{
				callback(args);
			}
			finally
			{
				// Plain RaiseEvent posts null in this slot, so in that case nothing is signalled.
				if (handle != null)
				{
					handle.Set();
				}
			}
		}

		public void RaiseEvent<T>(EventHandler<T> handler, object sender, T args) where T : EventArgs
		{
			if (CanInvokeDirectly)
			{
				handler(sender, args);
			}
			else
			{
				asyncOperation.Post(InvokeEventHandler<T>, new object[4]
				{
					 handler,
					 sender,
					 args,
					 null
				});
			}
		}

		private static void InvokeEventHandler<T>(object state) where T : EventArgs
		{
			object[] values = (object[])state;
			EventHandler<T> handler = (EventHandler<T>)values[0];
			object sender = values[1];
			T args = (T)values[2];
			ManualResetEvent handle = (ManualResetEvent)values[3];
			try
			{
				handler(sender, args);
			}
			finally
			{
				if (handle != null)
				{
					handle.Set();
				}
			}
		}
		public void RaiseEventAndWait<T>(EventCallback<T> callback, T args) where T : EventArgs
		{
			if (CanInvokeDirectly)
			{
				callback(args);
			}
			else
			{
				// The handle is created lazily and then reused; Reset clears the signal left by
				// the previous wait before the new post.
				if (waitHandle == null)
				{
					waitHandle = new ManualResetEvent(false);
				}
				else
				{
					waitHandle.Reset();
				}
				asyncOperation.Post(InvokeCallback<T>, new object[3]
				{
					 callback,
					 args,
					 waitHandle
				});
				// Blocks until InvokeCallback sets the handle, so the caller must not be the
				// thread the captured context runs on, or the posted callback could never run.
				waitHandle.WaitOne();
			}
		}

		public void RaiseEventAndWait<T>(EventHandler<T> handler, object sender, T args) where T : EventArgs
		{
			if (CanInvokeDirectly)
			{
				handler(sender, args);
			}
			else
			{
				if (waitHandle == null)
				{
					waitHandle = new ManualResetEvent(false);
				}
				else
				{
					waitHandle.Reset();
				}
				asyncOperation.Post(InvokeEventHandler<T>, new object[4]
				{
					 handler,
					 sender,
					 args,
					 waitHandle
				});
				waitHandle.WaitOne();
			}
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && waitHandle != null)
			{
				waitHandle.Close();
			}
			waitHandle = null;
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

}
