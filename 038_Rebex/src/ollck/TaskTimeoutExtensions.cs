/*
 * Bounds how long a caller waits on a task, for tasks with and without a result: the millisecond
 * count becomes a TimeSpan that is passed to WaitAsync.
 */
namespace ollck;
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Threading.Tasks;

internal static class TaskTimeoutExtensions
{
    public static Task<T> WithTimeout<T>(this Task<T> task, int millisecondsTimeout)
    {
        // Values below -1 are rejected, and -1 yields a span of -1 ms, which WaitAsync takes as no
        // limit.
        if (millisecondsTimeout < -1) throw new ArgumentOutOfRangeException(ba.ce(23286));
        TimeSpan timeoutSpan = new(0, 0, 0, 0, millisecondsTimeout);
        return task.WaitAsync(timeoutSpan);
    }
    public static Task WithTimeout(this Task task, int millisecondsTimeout)
    {
        if (millisecondsTimeout < -1) throw new ArgumentOutOfRangeException(ba.ce(23286));
        TimeSpan timeoutSpan = new(0, 0, 0, 0, millisecondsTimeout);
        return task.WaitAsync(timeoutSpan);
    }
}
