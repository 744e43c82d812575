/*
 * Wraps an optional TapContext so an operation can hand its completion and other callbacks to it.
 * A dispatcher gets the context registered for the current thread, a new one from
 * CreateForSyncMethodRoot or CreateForAsyncMethodRoot, or none. It completes once, and after
 * completion Post and Send throw as well.
 */
using System;
using System.Threading;
using TapContext = Rebex.Utils.LegacyEventConventionInTapSynchronizationContext;

namespace idwzl
{
	/// <summary>
	/// Runs callbacks on a captured TAP synchronization context (Rebex.Utils). When there is none, they run inline on the
	/// calling thread.
	/// </summary>
	internal class OperationDispatcher
	{
		private readonly TapContext context;

		private bool completed;

		private OperationDispatcher()
		{
		}

		private OperationDispatcher(TapContext context)
		{
			this.context = context;
		}

		public static OperationDispatcher ForCurrentThread()
		{
			// Looks up a context registered under the current managed thread id; without one, the
			// dispatcher holds no context at all.
			var lookup = Rebex.OptionalExtensions.TryGetValue(TapContext.Instances, global::System.Threading.Thread.CurrentThread.ManagedThreadId);
			if (!lookup.IsSome)
			{
				return new OperationDispatcher();
			}
			return new OperationDispatcher(lookup.UnsafeGetValue());
		}

		public static OperationDispatcher FromPrimaryContext()
		{
			return new OperationDispatcher(TapContext.CreateForSyncMethodRoot());
		}

		public static OperationDispatcher FromSecondaryContext()
		{
			return new OperationDispatcher(TapContext.CreateForAsyncMethodRoot());
		}

		public static TapContext.LegacyEventConventionInTapSynchronizationContextScope CreatePrimaryScope()
		{
			return TapContext.CreateContextScopeForSyncMethod();
		}

		public static TapContext.LegacyEventConventionInTapSynchronizationContextScope CreateSecondaryScope()
		{
			return TapContext.CreateContextScopeForAsyncMethod();
		}

		public bool CanRunInline
		{
			get
			{
				// True when there is no context, or when the context's root method is
				// asynchronous.
				return !this.HasContext() || !this.context.RootMethodIsSynchronous;
			}
		}

		private void EnsureNotCompleted()
		{
			// Also throws when the context reports IsCompleted, even if this dispatcher has not
			// completed.
			if (this.completed || (this.HasContext() && this.context.IsCompleted))
			{
				throw new InvalidOperationException("Operation already completed.");
			}
		}

		public void Complete<T>(bool synchronous, Action<T> callback, T state)
		{
			this.EnsureNotCompleted();
			// The flag is set before the callback runs, so a callback that calls Complete, Post or
			// Send again gets the exception.
			this.completed = true;
			// A synchronous completion runs inline even when a context exists; only asynchronous
			// completions are posted.
			if (!synchronous && this.HasContext())
			{
				var closure = new PostClosure<T>();
				closure.callback = callback;
				this.context.Post(new SendOrPostCallback(closure.Invoke), state);
				return;
			}
			callback(state);
		}

		public void Post<T>(Action<T> callback, T state)
		{
			OperationDispatcher.PostClosure<T> closure = new OperationDispatcher.PostClosure<T>();
			closure.callback = callback;
			this.EnsureNotCompleted();
			if (this.HasContext())
			{
				this.context.Post(new SendOrPostCallback(closure.Invoke), state);
				return;
			}
			closure.callback(state);
		}

		public void Send<T>(Action<T> callback, T state)
		{
			OperationDispatcher.SendClosure<T> closure = new OperationDispatcher.SendClosure<T>();
			closure.callback = callback;
			this.EnsureNotCompleted();
			if (this.HasContext())
			{
				this.context.Send(new SendOrPostCallback(closure.Invoke), state);
				return;
			}
			closure.callback(state);
		}

		private bool HasContext()
		{
			return this.context != null;
		}

		/// <summary>
		/// Adapts Action&lt;T0&gt; to SendOrPostCallback by casting the object state back to T0; a
		/// state of another type fails the cast.
		/// </summary>
		private sealed class PostClosure<T0>
		{
			public Action<T0> callback;

			public PostClosure()
			{
			}

			public void Invoke(object state)
			{
				this.callback((T0)state);
			}
		}

		/// <summary>
		/// Same adapter as PostClosure, used for Send.
		/// </summary>
		private sealed class SendClosure<T0>
		{
			public Action<T0> callback;

			public SendClosure()
			{
			}

			public void Invoke(object state)
			{
				this.callback((T0)state);
			}
		}
	}
}
