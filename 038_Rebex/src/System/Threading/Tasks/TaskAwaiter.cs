using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Rebex.Tasks;
namespace System.Threading.Tasks;

/// <summary>
/// Exposes an object that waits for an asynchronous task to complete.
/// </summary>
[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true), DebuggerStepThrough]
#nullable disable
internal readonly struct TaskAwaiter(Task task, bool continueOnCapturedContext) : INotifyCompletion
{
	/// <summary>
	/// A null task is rejected when the awaiter is built, so IsCompleted, OnCompleted and GetResult
	/// never have to check for it.
	/// </summary>
	private readonly Task _task = task ?? throw new ArgumentNullException(nameof(task));
	/// <summary>
	/// When true, the continuation is posted to the synchronization context that is current when
	/// OnCompleted runs, not the one current when the awaiter was built.
	/// </summary>
	private readonly bool _continueOnCapturedContext = continueOnCapturedContext;

	/// <summary>
	/// Gets whether the task being awaited is completed.
	/// </summary>
	/// <remarks>
	/// This property is intended for compiler user rather than use directly in code.
	/// </remarks>
	public bool IsCompleted => _task.IsCompleted;

	/// <summary>
	/// Sets the action to perform when the <see cref="TaskAwaiter"/> object stops waiting for the asynchronous task to complete.
	/// </summary>
	/// <param name="continuation">The action to perform when the wait operation completes.</param>
	/// <exception cref="ArgumentNullException">
	/// The <paramref name="continuation"/> argument is null (Nothing in Visual Basic).
	/// </exception>
	/// <remarks>
	/// This method is intended for compiler user rather than use directly in code.
	/// </remarks>
	public void OnCompleted(Action continuation)
	{
		// The continuation is scheduled even if the task has already completed, so the compiler
		// normally skips this call by checking IsCompleted first.
		TaskAwaiterHelper.OnCompleted(_task, continuation, _continueOnCapturedContext);
	}

	/// <summary>
	/// Ends the await on the completed task.
	/// </summary>
	/// <exception cref="TaskCanceledException">
	/// The future was canceled.
	/// </exception>
	/// <exception cref="Exception">
	/// The future completed in a Faulted state.
	/// </exception>
	/// <remarks>
	/// This method is intended for compiler user rather than use directly in code.
	/// </remarks>
	public void GetResult()
	{
		// Throws when the task faulted or was canceled, which is how an await expression rethrows
		// the task's failure.
		_task.GetResult();
	}
}

/// <summary>
/// Exposes an object that waits for an asynchronous <see cref="Task{TResult}"/> to complete.
/// </summary>
/// <typeparam name="TResult"> The type of the result produced by the asynchronous task.</typeparam>
[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true)]
internal readonly struct TaskAwaiter<TResult>(Task<TResult> task, bool continueOnCapturedContext) : INotifyCompletion
{
	/// <summary>
	/// A null task is rejected here, so no later member has to check for it.
	/// </summary>
	private readonly Task<TResult> _task = task ?? throw new ArgumentNullException(nameof(task));
	private readonly bool _continueOnCapturedContext = continueOnCapturedContext;

	/// <summary>
	/// Gets whether the task being awaited is completed.
	/// </summary>
	/// <remarks>
	/// This property is intended for compiler user rather than use directly in code.
	/// </remarks>
	public bool IsCompleted => _task.IsCompleted;

	/// <summary>
	/// Sets the action to perform when the <see cref="TaskAwaiter{TResult}"/> object stops waiting for the asynchronous task to complete.
	/// </summary>
	/// <param name="continuation">The action to perform when the wait operation completes.</param>
	/// <exception cref="ArgumentNullException">
	/// The <paramref name="continuation"/> argument is null (Nothing in Visual Basic).
	/// </exception>
	/// <remarks>
	/// This method is intended for compiler user rather than use directly in code.
	/// </remarks>
	public void OnCompleted(Action continuation)
	{
		// The context choice is made at this call, from the value given when the awaiter was
		// built.
		TaskAwaiterHelper.OnCompleted(_task, continuation, _continueOnCapturedContext);
	}

	/// <summary>
	/// Ends the await on the completed <see cref="Task{TResult}"/>.
	/// </summary>
	/// <returns>The result of the completed <see cref="Task{TResult}"/>.</returns>
	/// <exception cref="TaskCanceledException">
	/// The future was canceled.
	/// </exception>
	/// <exception cref="Exception">
	/// The future completed in a Faulted state.
	/// </exception>
	/// <remarks>
	/// This method is intended for compiler user rather than use directly in code.
	/// </remarks>
	public TResult GetResult()
	{
		// Blocks only if called before the task completes, which the compiler avoids by awaiting
		// IsCompleted or OnCompleted first.
		return _task.GetResult();
	}
}
