using System.Runtime.CompilerServices;
using Rebex.Tasks;
using Rebex.Utils.Functional;
using Unit = Rebex.Unit;
namespace System.Threading.Tasks;

/// <summary>
/// Exposes awaiter shims.
/// </summary>
#nullable disable
internal static class TaskMethodsShim
{
	/// <summary>
	/// Contains generator classes to create compiler-generated delegates for <see cref="Task{T}"/>.
	/// </summary>
	/// <typeparam name="T">Type of the result.</typeparam>
	private static class WithCancellationTokenContinuationsGenerator<T>
	{
		/// <summary>
		/// A single cached delegate per T, with the completion source passed as state, so
		/// registering a token allocates no closure.
		/// </summary>
		public static readonly Action<object> CancellationTokenCanceledContinuation = state => ((TaskCompletionSource<T>)state).TrySetCanceled();
	}

	#region Task<T>

	/// <summary>
	/// Creates a <see cref="Task{T}"/> that will complete when the specified task has completed
	/// or when the specified timeout expires/is canceled.
	/// </summary>
	/// <typeparam name="T">Type of the result.</typeparam>
	/// <param name="task">Target task.</param>
	/// <param name="timeSpan">
	/// A <see cref="TimeSpan"/> that represents the number of milliseconds to wait, or
	/// a <see cref="TimeSpan"/> that represents -1 milliseconds to wait indefinitely.
	/// </param>
	/// <returns>A task that represents the time-limited wait operation.</returns>
	/// <exception cref="ArgumentNullException">The <paramref name="task"/> is null.</exception>
	/// <exception cref="ArgumentOutOfRangeException">
	/// The <paramref name="timeSpan"/> represents a negative time interval
	/// other than <see cref="Timeout.InfiniteTimeSpan"/>
	/// or be greater than <see cref="Int32.MaxValue"/> milliseconds.
	/// </exception>
	public static Task<T> WaitAsync<T>(this Task<T> task, TimeSpan timeSpan)
	{
		if (task == null) throw new ArgumentNullException(nameof(task));

		// An already completed task is returned as it is, with no timer, so its result or fault
		// passes through unchanged.
		return task.IsCompleted
			? task
			: waitWithTimeoutInner(task, timeSpan);
	}

	/// <summary>
	/// Creates a Task that will complete when the Task completes
	/// or when the specified cancellation token is canceled.
	/// </summary>
	/// <param name="task">Target task.</param>
	/// <param name="timeSpan">
	/// A <see cref="TimeSpan"/> that represents the number of milliseconds to wait, or a <see cref="TimeSpan"/> that represents -1 milliseconds to wait indefinitely.
	/// </param>
	/// <exception cref="ArgumentNullException">
	/// The <paramref name="task"/> is null.
	/// </exception>
	/// <exception cref="ArgumentOutOfRangeException">
	/// <paramref name="timeSpan"/> represents a negative time interval other than <see cref="Timeout.InfiniteTimeSpan"/>
	/// or be greater than <see cref="Int32.MaxValue"/> milliseconds.
	/// </exception>
	public static Task WaitAsync(this Task task, TimeSpan timeSpan)
	{
		if (task == null) throw new ArgumentNullException(nameof(task));

		return task.IsCompleted
			? task
			: waitWithTimeoutInner(task, timeSpan);
	}

	/// <summary>
	/// Creates a task that will complete when the specified task completes or when the specified timeout expires/is canceled.
	/// </summary>
	/// <typeparam name="T">Type of the result.</typeparam>
	/// <param name="task">Target task.</param>
	/// <param name="milliseconds">
	/// The number of milliseconds to wait, or <see cref="Timeout.Infinite"/> (-1) to wait indefinitely.
	/// </param>
	/// <returns>A task that represents the time-limited wait operation.</returns>
	/// <exception cref="ArgumentOutOfRangeException">
	/// The <paramref name="milliseconds"/> argument is a number larger than <see cref="Int32.MaxValue"/>
	/// or less than <see cref="Timeout.Infinite"/> (-1).
	/// </exception>
	public static Task<T> WaitAsync<T>(this Task<T> task, int milliseconds)
	{
		// Only -1 (infinite) is allowed below zero; for example, -2 throws while 0 gives a
		// zero-length wait.
		if (milliseconds < -1) throw new ArgumentOutOfRangeException(nameof(milliseconds));

		// For example, 1500 becomes a TimeSpan of 1.5 seconds, then passes through the TimeSpan
		// overload.
		var timeSpan = new TimeSpan(0, 0, 0, 0, milliseconds);
		return WaitAsync(task, timeSpan);
	}

	/// <summary>
	/// Creates a task that will complete when the specified task completes or when the specified timeout expires/is canceled.
	/// </summary>
	/// <param name="task">Target task.</param>
	/// <param name="milliseconds">
	/// The number of milliseconds to wait, or <see cref="Timeout.Infinite"/> (-1) to wait indefinitely.
	/// </param>
	/// <exception cref="ArgumentOutOfRangeException">
	/// The <paramref name="milliseconds"/> argument is a number larger than <see cref="Int32.MaxValue"/>
	/// or less than <see cref="Timeout.Infinite"/> (-1).
	/// </exception>
	public static Task WaitAsync(this Task task, int milliseconds)
	{
		// Only -1 (infinite) is allowed below zero; anything lower throws before any timer is
		// created.
		if (milliseconds < -1) throw new ArgumentOutOfRangeException(nameof(milliseconds));

		var timeSpan = new TimeSpan(0, 0, 0, 0, milliseconds);
		return WaitAsync(task, timeSpan);
	}

	/// <summary>
	/// Creates a task that will complete when the specified task completes or when the specified cancellation token is canceled.
	/// </summary>
	/// <typeparam name="T">Type of the result.</typeparam>
	/// <param name="task">Target task.</param>
	/// <param name="cancellationToken">A cancellation token to observe.</param>
	/// <returns>A task that represents the cancellable version of this instance.</returns>
	public static Task<T> WaitAsync<T>(this Task<T> task, CancellationToken cancellationToken)
	{
		if (task == null) throw new ArgumentNullException(nameof(task));
		// A token that can never be canceled adds nothing, so the original task is returned
		// unchanged.
		if (task.IsCompleted || cancellationToken.Equals(CancellationToken.None)) return task;
		// A token that is already canceled throws at once instead of returning a canceled task.
		cancellationToken.ThrowIfCancellationRequested();

		return waitWithCancellationTokenInner(task, cancellationToken);
	}

	/// <summary>
	/// Creates a task that will complete when the specified task completes or when the specified cancellation token is canceled.
	/// </summary>
	/// <param name="task">Target task.</param>
	/// <param name="cancellationToken">A cancellation token to observe.</param>
	/// <returns>A task that represents the cancellable version of this instance.</returns>
	public static Task WaitAsync(this Task task, CancellationToken cancellationToken)
	{
		if (task == null) throw new ArgumentNullException(nameof(task));
		if (task.IsCompleted || cancellationToken.Equals(CancellationToken.None)) return task;
		cancellationToken.ThrowIfCancellationRequested();

		return waitWithCancellationTokenInner(task, cancellationToken);
	}
	#endregion Task<T>

	#region Task
	/// <summary>
	/// Creates a <see cref="Task"/> that will complete when the specified task has completed
	/// or when the specified timeout expires/is canceled.
	/// </summary>
	/// <param name="task">Target task.</param>
	/// <param name="timeout">
	/// A <see cref="TimeSpan"/> that represents the number of milliseconds to wait, or
	/// a <see cref="TimeSpan"/> that represents -1 milliseconds to wait indefinitely.
	/// </param>
	/// <param name="cancellationToken">A cancellation token to observe.</param>
	/// <returns>A task that represents the time-limited wait operation.</returns>
	/// <exception cref="ArgumentNullException">The <paramref name="task"/> is null.</exception>
	/// <exception cref="ArgumentOutOfRangeException">
	/// The <paramref name="timeout"/> represents a negative time interval
	/// other than <see cref="Timeout.InfiniteTimeSpan"/>
	/// or be greater than <see cref="Int32.MaxValue"/> milliseconds.
	/// </exception>
	public static Task WaitAsync(this Task task, TimeSpan timeout, CancellationToken cancellationToken)
	{
		// The timeout wrapper is applied first and the token wraps its result, so either one can
		// end the wait first.
		return WaitAsync(WaitAsync(task, timeout), cancellationToken);
	}

	/// <summary>
	/// Creates a <see cref="Task{T}"/> that will complete when the specified task has completed
	/// or when the specified timeout expires/is canceled.
	/// </summary>
	/// <typeparam name="T">Type of the result.</typeparam>
	/// <param name="task">Target task.</param>
	/// <param name="timeout">
	/// A <see cref="TimeSpan"/> that represents the number of milliseconds to wait, or
	/// a <see cref="TimeSpan"/> that represents -1 milliseconds to wait indefinitely.
	/// </param>
	/// <param name="cancellationToken">A cancellation token to observe.</param>
	/// <returns>A task that represents the time-limited wait operation.</returns>
	/// <exception cref="ArgumentNullException">The <paramref name="task"/> is null.</exception>
	/// <exception cref="ArgumentOutOfRangeException">
	/// The <paramref name="timeout"/> represents a negative time interval
	/// other than <see cref="Timeout.InfiniteTimeSpan"/>
	/// or be greater than <see cref="Int32.MaxValue"/> milliseconds.
	/// </exception>
	public static Task<T> WaitAsync<T>(this Task<T> task, TimeSpan timeout, CancellationToken cancellationToken)
	{
		// The timeout wrapper is applied first and the token wraps its result, so either one can
		// end the wait first.
		return WaitAsync(WaitAsync(task, timeout), cancellationToken);
	}
	#endregion Task

	/// <summary>
	/// Creates a cancellable <see cref="Task{T}"/>.
	/// </summary>
	/// <typeparam name="T">Type of the result.</typeparam>
	/// <param name="task">Target task.</param>
	/// <param name="cancellationToken">A cancellation token to observe.</param>
	/// <returns>A task that represents the cancellable version of this instance.</returns>
	private static async Task<T> waitWithCancellationTokenInner<T>(Task<T> task, CancellationToken cancellationToken)
	{
		var cancellationContinuation = new TaskCompletionSource<T>();
		// Disposing the registration when the wait ends keeps the token from holding the
		// completion source alive.
		using (cancellationToken.Register(
			WithCancellationTokenContinuationsGenerator<T>.CancellationTokenCanceledContinuation,
			cancellationContinuation))
		{
			// The original task keeps running after cancellation; only this wait for it is
			// abandoned.
			var completedTask = await TaskTools.WhenAny(task, cancellationContinuation.Task).ConfigureAwait(false);
			// Awaiting the winner gives the task's result or fault, or TaskCanceledException when
			// the token won.
			return await completedTask.ConfigureAwait(false);
		}
	}

	/// <summary>
	/// Creates a cancellable <see cref="Task"/>.
	/// </summary>
	/// <param name="task">Target task.</param>
	/// <param name="cancellationToken">A cancellation token to observe.</param>
	/// <returns>A task that represents the cancellable version of this instance.</returns>
	private static async Task waitWithCancellationTokenInner(Task task, CancellationToken cancellationToken)
	{
		var cancellationContinuation = new TaskCompletionSource<Unit>();
		using (cancellationToken.Register(
			WithCancellationTokenContinuationsGenerator<Unit>.CancellationTokenCanceledContinuation,
			cancellationContinuation))
		{
			var completedTask = await TaskTools.WhenAny(task, cancellationContinuation.Task).ConfigureAwait(false);
			// Awaiting the winner rethrows its fault or the cancellation.
			await completedTask.ConfigureAwait(false);
		}
	}

	/// <summary>
	/// Creates a <see cref="Task"/> that will complete when the specified task has completed
	/// or when the specified timeout expires/is canceled.
	/// </summary>
	/// <param name="task">Target task.</param>
	/// <param name="timeSpan">
	/// A <see cref="TimeSpan"/> that represents the number of milliseconds to wait, or
	/// a <see cref="TimeSpan"/> that represents -1 milliseconds to wait indefinitely.
	/// </param>
	/// <returns>A task that represents the time-limited wait operation.</returns>
	/// <exception cref="ArgumentNullException">The <paramref name="task"/> is null.</exception>
	/// <exception cref="ArgumentOutOfRangeException">
	/// The <paramref name="timeSpan"/> represents a negative time interval
	/// other than <see cref="Timeout.InfiniteTimeSpan"/>
	/// or be greater than <see cref="Int32.MaxValue"/> milliseconds.
	/// </exception>
	private static async Task waitWithTimeoutInner(Task task, TimeSpan timeSpan)
	{
		// The source exists only to stop the delay timer once the task finishes first.
		using (var timeoutCancellationTokenSource = new CancellationTokenSource())
		{
			// The total is truncated to whole milliseconds; for example, 1.9 ms becomes 1. Minus
			// one millisecond means wait forever.
			var timeoutTask = TaskTools.Delay((int)timeSpan.TotalMilliseconds, timeoutCancellationTokenSource.Token);
			var completedTask = await TaskTools.WhenAny(task, timeoutTask).ConfigureAwait(false);
			// The original task is not canceled by the timeout; it keeps running unobserved.
			if (completedTask == timeoutTask) throw new TimeoutException();

			// Cancelling stops the pending delay so its timer is not left running until it
			// expires.
			timeoutCancellationTokenSource.Cancel();
			await completedTask.ConfigureAwait(false);
		}
	}

	/// <summary>
	/// Creates a <see cref="Task{T}"/> that will complete when the specified task has completed
	/// or when the specified timeout expires/is canceled.
	/// </summary>
	/// <typeparam name="T">Type of the result.</typeparam>
	/// <param name="task">Target task.</param>
	/// <param name="timeSpan">
	/// A <see cref="TimeSpan"/> that represents the number of milliseconds to wait, or
	/// a <see cref="TimeSpan"/> that represents -1 milliseconds to wait indefinitely.
	/// </param>
	/// <returns>A task that represents the time-limited wait operation.</returns>
	/// <exception cref="ArgumentNullException">The <paramref name="task"/> is null.</exception>
	/// <exception cref="ArgumentOutOfRangeException">
	/// The <paramref name="timeSpan"/> represents a negative time interval
	/// other than <see cref="Timeout.InfiniteTimeSpan"/>
	/// or be greater than <see cref="Int32.MaxValue"/> milliseconds.
	/// </exception>
	private static async Task<T> waitWithTimeoutInner<T>(Task<T> task, TimeSpan timeSpan)
	{
		using (var timeoutCancellationTokenSource = new CancellationTokenSource())
		{
			var timeoutTask = TaskTools.Delay((int)timeSpan.TotalMilliseconds, timeoutCancellationTokenSource.Token);
			var completedTask = await TaskTools.WhenAny(task, timeoutTask).ConfigureAwait(false);
			if (completedTask == timeoutTask) throw new TimeoutException();

			timeoutCancellationTokenSource.Cancel();
			// The task itself is awaited, since WhenAny returns it typed as a plain Task.
			return await task.ConfigureAwait(false);
		}
	}
}
