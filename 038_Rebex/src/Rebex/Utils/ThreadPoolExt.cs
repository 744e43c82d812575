using System.Threading;

namespace Rebex.Utils
{
    internal class ThreadPoolExt
    {
        /// <summary>
        /// Queues a method for execution on the thread pool; exceptions thrown by the method are suppressed.
        /// </summary>
        /// <param name="waitCallback">A WaitCallback representing the method to execute.</param>
        /// <param name="state">
        /// An object containing data to be used by the method represented by the <see cref="WaitCallback"/> delegate.</param>
        /// <returns>
        /// true if the method succeeds; throws <see cref="System.NotSupportedException"/> if <see cref="System.Threading.ThreadPool.QueueUserWorkItem(WaitCallback,object)"/> isn't supported in the application host environment; throws <see cref="System.Security.SecurityException"/> if the caller does not have the required permission.
        /// </returns>
        public static bool QueueWorkItem(WaitCallback waitCallback, object state)
        {
            // The callback's state is captured by the closure; the pool's own state argument is
            // ignored.
            return ThreadPool.QueueUserWorkItem(_ =>
            {
                // Every exception from the callback is swallowed so a failing work item never
                // brings down the process through an unhandled pool exception; failures go
                // unreported.
                try
                {
                    waitCallback(state);
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Queues a method for execution on the thread pool; exceptions thrown by the method are suppressed.
        /// </summary>
        /// <param name="waitCallback">A WaitCallback representing the method to execute.</param>
        /// <returns>
        /// true if the method succeeds; throws <see cref="System.NotSupportedException"/> if <see cref="System.Threading.ThreadPool.QueueUserWorkItem(WaitCallback,object)"/> isn't supported in the application host environment; throws <see cref="System.Security.SecurityException"/> if the caller does not have the required permission.
        /// </returns>
        public static bool QueueWorkItem(WaitCallback waitCallback)
        {
            // Passes null as the state, matching the single-argument ThreadPool overload.
            return QueueWorkItem(waitCallback, null);
        }
    }
}
