using System;
using System.Threading;
using System.Threading.Tasks;


namespace SftpServer.Utilities
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Returns the same task unchanged; the other arguments are not used.
        /// </summary>
        public static Task Observe(this Task task, int id, string service, object owner, [System.Runtime.CompilerServices.CallerMemberName] string methodName = null)
        {
            return task;
        }

        /// <summary>
        /// Waits for the work or the timeout, whichever finishes first. On timeout the token is
        /// cancelled before TimeoutException is thrown, so the work can stop. When the work wins,
        /// its fault is rethrown here.
        /// </summary>
        public static async Task RunWithTimeout(Func<CancellationToken, Task> action, TimeSpan timeout)
        {
            var cancellation = new CancellationTokenSource();

            var work = action(cancellation.Token);
            var delayer = Task.Delay(timeout, cancellation.Token);

            await Task.WhenAny(work, delayer).ConfigureAwait(false);

            if (work.IsCompleted)
            {
                await work.ConfigureAwait(false);
                return;
            }

            cancellation.Cancel();

            throw new TimeoutException();
        }
    }
}
