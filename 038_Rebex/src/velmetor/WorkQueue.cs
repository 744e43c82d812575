/*
 * Hands work to one static wntmr<pkvpd> worker that all callers share. Both methods reject a null
 * delegate and pass an action to worker.yxlaj.scsif. QueueUserWorkItem wraps the callback so that
 * its state is captured and passed to it when it runs.
 */
using System;
using System.Threading;

namespace velmetor
{
	internal class WorkQueue
	{
		private static readonly wntmr<pkvpd> worker = new wntmr<pkvpd>();

		public static void Enqueue(Action action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}
			worker.yxlaj.scsif(action);
		}

		public static bool QueueUserWorkItem(WaitCallback waitCallback, object state = null)
		{
			if (waitCallback == null)
			{
				throw new ArgumentNullException("waitCallback");
			}
			worker.yxlaj.scsif(delegate
			{
				waitCallback(state);
			});
			// Returns true on every call that passes the null check.
			return true;
		}
	}
}
