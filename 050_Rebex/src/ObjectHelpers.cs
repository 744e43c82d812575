// Written from its callers (050's ClientCache): a work item run on the thread pool after a delay.
using System;
using System.Threading.Tasks;

namespace Rebex
{
	internal static class ObjectHelpers
	{
		/// <summary>
		/// Runs the callback on the thread pool once the delay (in milliseconds) has passed; an exception it throws goes
		/// to the error callback, when one is given.
		/// </summary>
		public static void QueueUserWorkItem(Action callback, Action<Exception> onError, int delay)
		{
			Task.Delay(Math.Max(delay, 0)).ContinueWith(delegate
			{
				try
				{
					callback();
				}
				catch (Exception ex)
				{
					if (onError != null)
						onError(ex);
				}
			}, TaskScheduler.Default);
		}
	}
}
