/*
 * Bridges CompatTask to awaiter callbacks. OnCompleted wraps a gjscr continuation in a callback
 * that either posts it to the SynchronizationContext captured at call time or runs it directly,
 * then passes that callback with the task to fchnm.tfohq. The static constructor calls umksq.wdchi
 * once, before the class is first used.
 */
using swhhl;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
namespace swhhl
{
	internal static class CompatTaskAwaitHelper
	{
		static CompatTaskAwaitHelper()
		{
			umksq.wdchi();
		}
		internal static void OnCompleted(CompatTask task, gjscr continuation, bool continueOnCapturedContext)
		{
			OnCompletedClosure closure = new OnCompletedClosure();
			closure.continuation = continuation;
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (closure.continuation == null)
			{
				throw new ArgumentNullException("continuation");
			}
			// The context is read on the calling thread when the continuation is registered. When
			// the context is null, even with continueOnCapturedContext set, the continuation runs
			// directly on the thread that invokes the callback.
			closure.context = (continueOnCapturedContext ? SynchronizationContext.Current : null);
			Action<CompatTask> callback;
			if (closure.context != null)
			{
				callback = new Action<CompatTask>(closure.PostContinuation);
			}
			else
			{
				callback = new Action<CompatTask>(closure.RunContinuation);
			}
			fchnm.tfohq(task, callback);
		}
		private static void PostToContext(SynchronizationContext context, gjscr continuation)
		{
			PostClosure closure = new PostClosure();
			closure.continuation = continuation;
			// Post returns without waiting; PostClosure.Invoke ignores the null state.
			context.Post(new SendOrPostCallback(closure.Invoke), null);
		}
		private sealed class OnCompletedClosure
		{
			public SynchronizationContext context;
			public gjscr continuation;
			internal void PostContinuation(CompatTask task)
			{
				CompatTaskAwaitHelper.PostToContext(context, continuation);
			}
			internal void RunContinuation(CompatTask task)
			{
				continuation();
			}
		}
		private sealed class PostClosure
		{
			public gjscr continuation;
			internal void Invoke(object state)
			{
				continuation();
			}
		}
	}
}
