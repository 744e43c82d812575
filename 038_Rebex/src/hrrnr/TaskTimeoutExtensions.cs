/*
 * Adds timeout wrappers to tasks; each overload rejects timeouts below -1, then delegates to
 * Task.WaitAsync.
 */
using System;
using System.Threading.Tasks;

namespace hrrnr;

internal static class TaskTimeoutExtensions
{
	public static Task<T> WithTimeout<T>(this Task<T> task, int millisecondsTimeout)
	{
		if (millisecondsTimeout < -1)
		{
			throw new ArgumentOutOfRangeException(ba.ce(33280));
		}
		// -1 becomes Timeout.InfiniteTimeSpan, meaning wait forever; 500 gives a task that fails
		// with TimeoutException after half a second if unfinished.
		TimeSpan timeout = TimeSpan.FromMilliseconds(millisecondsTimeout);
		return task.WaitAsync(timeout);
	}

	public static Task WithTimeout(this Task task, int millisecondsTimeout)
	{
		if (millisecondsTimeout < -1)
		{
			throw new ArgumentOutOfRangeException(ba.ce(33280));
		}
		TimeSpan timeout = TimeSpan.FromMilliseconds(millisecondsTimeout);
		return task.WaitAsync(timeout);
	}
}
