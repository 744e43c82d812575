using Rebex.Tasks;

namespace System.Threading.Tasks;

/// <summary>
/// Exposes common helpers.
/// </summary>
internal static class TaskAwaiterHelper
{
	/// <summary>
	/// Runs once, before any continuation is scheduled through this helper.
	/// </summary>
	static TaskAwaiterHelper()
	{
		TaskTools.TryPreventDefaultUnobservedExceptionsBehavior();
	}

	/// <summary>
	/// Sets the action to perform when the <see cref="Task"/> object stops waiting for the asynchronous task to complete.
	/// </summary>
	/// <param name="task">The awaitable task.</param>
	/// <param name="continuation">The action to perform when the wait operation completes.</param>
	/// <param name="captureSyncContext">True forto capture sync. context, otherwise False.</param>
	/// <exception cref="ArgumentNullException">
	/// The <paramref name="continuation"/> argument is null (Nothing in Visual Basic).
	/// </exception>
	/// <remarks>
	/// This method is intended for compiler user rather than use directly in code.
	/// </remarks>
	internal static void OnCompleted(Task task, Action continuation, bool captureSyncContext)
	{
		if (task == null) throw new ArgumentNullException(nameof(task));
		if (continuation == null) throw new ArgumentNullException(nameof(continuation));

		// With capturing off, or when no context is current, the continuation runs wherever the
		// task continuation runs.
		var syncContext = captureSyncContext ? SynchronizationContext.Current : null;
		if (syncContext != null)
		{
			// The context is read at scheduling time, so the continuation returns to the context
			// of the awaiting code.
			task.SafeContinueWith(_ => ExecuteActionInSynchronizationContext(syncContext, continuation));
		}
		else
		{
			task.SafeContinueWith(_ => continuation());
		}
	}

	/// <summary>
	/// Posts the specified action within the specified synchronization context.
	/// </summary>
	/// <param name="context">The synchronization context within which to operate.</param>
	/// <param name="action">The action to be posted.</param>
	private static void ExecuteActionInSynchronizationContext(SynchronizationContext context, Action action)
	{
		// Post is asynchronous, so the continuation never runs inline on the thread that completed
		// the task.
		context.Post(_ => action(), null);
	}
}
