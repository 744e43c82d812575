/*
 * Queues delegates on the thread pool inside a try/catch that discards any exception, so a failing
 * callback does not end the process as an unhandled pool-thread exception would.
 */
using System.Threading;

namespace swhhl
{
	internal class kugmg
	{
		public static void sbceq(gjscr action)
		{
			if (action == null)
				throw new System.ArgumentNullException(nameof(action));

			if (!ThreadPool.QueueUserWorkItem(state =>
			{
				try
				{
					action();
				}
				catch
				{
				}
			}))
				throw new System.InvalidOperationException("Unable to queue work item.");
		}

		/// <summary>
		/// Unlike sbceq, this reports a failed queueing through its return value. The state
		/// argument is captured by the closure.
		/// </summary>
		public static bool jpokz(System.Threading.WaitCallback waitCallback, object? state = default)
		{
			if (waitCallback == null)
				throw new System.ArgumentNullException(nameof(waitCallback));

			return ThreadPool.QueueUserWorkItem(s =>
			{
				try
				{
					waitCallback(state);
				}
				catch
				{
				}
			});
		}
	}
}
