using System;
using System.Threading.Tasks;

namespace xaaom
{
    static class TaskStateExtensions
    {
        /// <summary>
        /// Verifies that original task completed without any error.
        /// </summary>
        /// <param name="that">Original task.</param>
        /// <returns>Value indicating whether the original tasks completed without aby error.</returns>
        public static bool HasSucceeded(this Task that)
        {
            // The message names "originalTask" rather than the actual parameter name.
            if (that == null)
                throw new ArgumentNullException("originalTask");
            return that.IsCompleted && !that.IsFaulted && !that.IsCanceled;
        }

        /// <summary>
        /// Verifies whether the original task was cancelled.
        /// </summary>
        /// <param name="that">Original task.</param>
        /// <returns>Value indicating whether the original task was cancelled.</returns>
        public static bool WasCancelled(this Task that)
        {
            if (that == null)
                throw new ArgumentNullException("originalTask");
            // A faulted task also counts as cancelled when any exception in its chain is a
            // cancellation.
            return that.IsCanceled ||
                that.IsFaulted && that.Exception.ContainsCancellation();
        }

        /// <summary>
        /// Verifies whether the original task faulted because of a timeout.
        /// </summary>
        /// <param name="that">Original task.</param>
        /// <returns>Value indicating whether the original task faulted because of a timeout.</returns>
        public static bool HasTimedOut(this Task that)
        {
            if (that == null)
                throw new ArgumentNullException("originalTask");
            return that.IsFaulted && that.Exception.ContainsTimeout();
        }
    }
}
