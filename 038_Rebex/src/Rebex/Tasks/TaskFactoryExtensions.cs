using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Tasks
{
    /// <summary>
    /// The factory instance is only checked for null; work always goes through Task.Factory with
    /// TaskScheduler.Default, so a custom scheduler on the given factory is ignored.
    /// </summary>
    [DebuggerStepThrough]
    internal static class TaskFactoryExtensions
    {
        /// <summary>
        /// Creates and starts a task with <see cref="CancellationToken.None"/> and <see cref="TaskCreationOptions.None"/> options.
        /// </summary>
        /// <typeparam name="T">Type of value returned by the function execution.</typeparam>
        /// <param name="taskFactory">Task factory that will create the task.</param>
        /// <param name="func">Function to execute.</param>
        /// <returns>A task.</returns>
        public static Task<T> SafeStartNew<T>(this TaskFactory taskFactory, Func<T> func)
        {
            return taskFactory.SafeStartNew(func, CancellationToken.None, TaskCreationOptions.None);
        }

        /// <summary>
        /// Creates and starts a task using a default <see cref="TaskScheduler"/>.
        /// </summary>
        /// <typeparam name="T">Type of value returned by the function execution.</typeparam>
        /// <param name="taskFactory">Task factory that will create the task.</param>
        /// <param name="func">Function to execute.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <param name="taskCreationOptions">Task creation options.</param>
        /// <returns>A task.</returns>
        public static Task<T> SafeStartNew<T>(this TaskFactory taskFactory, Func<T> func, CancellationToken cancellationToken, TaskCreationOptions taskCreationOptions)
        {
            if (taskFactory == null)
                throw new ArgumentNullException(nameof(taskFactory));

            if (func == null)
                throw new ArgumentNullException(nameof(func));

            // Passing TaskScheduler.Default explicitly avoids StartNew's implicit use of
            // TaskScheduler.Current, which inside another task could be a UI or limited scheduler.
            return Task.Factory.StartNew(func, cancellationToken, taskCreationOptions, TaskScheduler.Default);
        }

        /// <summary>
        /// Creates and starts a task using a default <see cref="TaskScheduler"/>, <see cref="CancellationToken.None"/> and <see cref="TaskCreationOptions.None"/> options.
        /// </summary>
        /// <param name="taskFactory">Task factory that will create the task.</param>
        /// <param name="action">Action to execute.</param>
        /// <returns>A task.</returns>
        public static Task SafeStartNew(this TaskFactory taskFactory, Action action)
        {
            return taskFactory.SafeStartNew(action, CancellationToken.None, TaskCreationOptions.None);
        }

        /// <summary>
        /// Creates and starts a task using a default <see cref="TaskScheduler"/>.
        /// </summary>
        /// <param name="taskFactory">Task factory that will create the task.</param>
        /// <param name="action">Action to execute.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <param name="taskCreationOptions">Task creation options.</param>
        public static Task SafeStartNew(this TaskFactory taskFactory, Action action, CancellationToken cancellationToken, TaskCreationOptions taskCreationOptions)
        {
            // Unlike the generic overload, this one does not reject a null taskFactory, because
            // the instance is never used.
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            return Task.Factory.StartNew(action, cancellationToken, taskCreationOptions, TaskScheduler.Default);
        }

        /// <summary>
        /// Creates a task and starts both the task and the contination in a default task scheduler.
        /// </summary>
        /// <param name="taskFactory">Task factory that creates the task.</param>
        /// <param name="tasks">Tasks to wait on for the contination delegate.</param>
        /// <param name="action">Delegate to run once all the <paramref name="tasks"/> finish.</param>
        /// <returns>A new task.</returns>
        public static Task SafeContinueWhenAll(this TaskFactory taskFactory, Task[] tasks, Action<Task[]> action)
        {
            // Options default to None, so the action runs even when some tasks have faulted or
            // been cancelled; it must inspect the array itself.
            return taskFactory.SafeContinueWhenAll(tasks, action, CancellationToken.None, TaskContinuationOptions.None);
        }

        /// <summary>
        /// Creates a task and starts both the task and the contination in a default task scheduler.
        /// </summary>
        /// <param name="taskFactory">Task factory that creates the task.</param>
        /// <param name="tasks">Tasks to wait on for the contination delegate.</param>
        /// <param name="action">Delegate to run once all the <paramref name="tasks"/> finish.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <param name="taskContinuationOptions">Task continuation options.</param>
        /// <returns>A new task.</returns>
        private static Task SafeContinueWhenAll(this TaskFactory taskFactory, Task[] tasks, Action<Task[]> action, CancellationToken cancellationToken, TaskContinuationOptions taskContinuationOptions)
        {
            if (tasks == null)
                throw new ArgumentNullException(nameof(tasks));

            if (action == null)
                throw new ArgumentNullException(nameof(action));

            // Here the given factory instance is used, but the scheduler is still fixed to
            // Default; an empty or null-containing array is rejected by ContinueWhenAll itself.
            return taskFactory.ContinueWhenAll(tasks, action, cancellationToken, taskContinuationOptions, TaskScheduler.Default);
        }
    }
}
