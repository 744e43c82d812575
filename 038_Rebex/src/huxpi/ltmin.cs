using System;
using System.Threading;

namespace huxpi
{
    /// <summary>
    /// Provides functionality for running tasks in thread pool.
    /// </summary>
    internal class ltmin
    {
        /// <summary>
        /// All queued actions share one static runner.
        /// </summary>
        private static readonly upbdv<pjjlg> runner = new upbdv<pjjlg>();

        /// <summary>
        /// Runs the action in thread pool.
        /// </summary>
        /// <param name="action">The action.</param>
        public static void djsdy(Action action)
        {
            if (action == null) throw new System.ArgumentNullException("action");
            // Only queues the action; it runs later on another thread.
            runner.syejp.naiuw(action);
        }

        /// <summary>
        /// Runs the action in thread pool.
        /// </summary>
        /// <param name="waitCallback">The action to execute.</param>
        /// <param name="state">An object containing data to be used 
        /// by the action delegate.</param>
        /// <returns>
        /// <c>true</c>.
        /// </returns>
        /// Actions queued using this method will always execute. 
        /// There is no cancellation built-in support.
        public static bool coroi(WaitCallback waitCallback, object state = null)
        {
            if (waitCallback == null) throw new System.ArgumentNullException("waitCallback");
            // The state object is captured now and handed to the callback when it runs.
            runner.syejp.naiuw(() => waitCallback(state));
            // Always true, since queuing never reports failure here.
            return true;
        }
    }
}
