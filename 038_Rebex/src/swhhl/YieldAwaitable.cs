/*
 * Awaitable that is its own awaiter and never reports completion, so awaiting it always hands the
 * continuation to hxkza, which queues it to run later. GetResult returns nothing.
 */
using System.Threading;

namespace swhhl
{
	internal struct YieldAwaitable : kkljv
	{
		public YieldAwaitable GetAwaiter()
		{
			return this;
		}

		public bool IsCompleted
		{
			get
			{
				return false;
			}
		}

		public void GetResult()
		{
		}

		public void hxkza(gjscr continuation)
		{
			QueueContinuation(continuation);
		}

		private static void RunContinuation(object state)
		{
			(state as gjscr).Invoke();
		}

		private void QueueContinuation(gjscr continuation)
		{
			SynchronizationContext current = SynchronizationContext.Current;
			// A context of exactly the base SynchronizationContext type is bypassed in favour of
			// the thread pool; derived contexts receive the continuation through Post.
			if (current != null && current.GetType() != typeof(SynchronizationContext))
			{
				current.Post(postCallback, continuation);
				return;
			}
			ThreadPool.QueueUserWorkItem(workItemCallback, continuation);
		}

		private static readonly System.Threading.SendOrPostCallback postCallback = new System.Threading.SendOrPostCallback(RunContinuation);

		private static readonly System.Threading.WaitCallback workItemCallback = new System.Threading.WaitCallback(RunContinuation);
	}
}
