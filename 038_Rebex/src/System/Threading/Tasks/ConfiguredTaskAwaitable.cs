using System.Runtime.CompilerServices;
namespace System.Threading.Tasks;

/// <summary>Provides an awaitable object that allows for configured awaits on <see cref="Task"/>.</summary>
/// <remarks>This type is intended for compiler use only.</remarks>
#nullable disable
internal struct ConfiguredTaskAwaitable : INotifyCompletion
{
	/// <summary>
	/// Kept as a mutable field because the struct hands itself out as its own awaiter.
	/// </summary>
	private TaskAwaiter _awaiter;

	/// <summary>
	/// A null task throws ArgumentNullException here, when the awaitable is created rather than
	/// when it is awaited.
	/// </summary>
	internal ConfiguredTaskAwaitable(Task task, bool continueOnCapturedContext)
	{
		_awaiter = new TaskAwaiter(task, continueOnCapturedContext);
	}

	/// <summary>Returns an awaiter for this <see cref="ConfiguredTaskAwaitable"/> instance.</summary>
	/// <returns>An awaiter for this awaitable instance.</returns>
	/// <remarks>This method is intended for compiler use only.</remarks>
	public ConfiguredTaskAwaitable GetAwaiter() { return this; }

	/// <summary>Gets whether the <see cref="ConfiguredTaskAwaitable"/> has completed.</summary>
	/// <remarks>This property is intended for compiler user rather than use directly in code.</remarks>
	public bool IsCompleted => _awaiter.IsCompleted;

	/// <summary>Schedules the continuation on the task awaited by this awaitable.</summary>
	/// <param name="continuation">The delegate to invoke as the continuation when the await completes.</param>
	/// <exception cref="System.ArgumentNullException">The argument is null (Nothing in Visual Basic).</exception>
	/// <exception cref="System.InvalidOperationException">The awaiter was not properly initialized.</exception>
	public void OnCompleted(Action continuation)
	{
		// Passes through to the wrapped awaiter, which reads the synchronization context at this
		// moment when capturing is on.
		_awaiter.OnCompleted(continuation);
	}

	/// <summary>Ends the wait for the completion of the task awaited by this awaitable.</summary>
	public void GetResult()
	{
		_awaiter.GetResult();
	}
}

/// <summary>Provides an awaitable object that allows for configured awaits on <see cref="Task{TResult}"/>.</summary>
/// <remarks>This type is intended for compiler use only.</remarks>
#nullable disable
internal struct ConfiguredTaskAwaitable<TResult> : INotifyCompletion
{
	/// <summary>
	/// Kept as a field because this struct serves as its own awaiter and forwards every call to it.
	/// </summary>
	private TaskAwaiter<TResult> _awaiter;

	/// <summary>
	/// A null task throws ArgumentNullException here, when the awaitable is created.
	/// </summary>
	internal ConfiguredTaskAwaitable(Task<TResult> task, bool continueOnCapturedContext)
	{
		_awaiter = new TaskAwaiter<TResult>(task, continueOnCapturedContext);
	}

	/// <summary>Returns an awaiter for this <see cref="ConfiguredTaskAwaitable"/> instance.</summary>
	/// <returns>An awaiter for this awaitable instance.</returns>
	public ConfiguredTaskAwaitable<TResult> GetAwaiter() { return this; }

	/// <summary>Gets whether the <see cref="ConfiguredTaskAwaitable"/> has completed.</summary>
	/// <remarks>This property is intended for compiler user rather than use directly in code.</remarks>
	public bool IsCompleted => _awaiter.IsCompleted;

	/// <summary>Schedules the continuation on the task awaited by this awaitable.</summary>
	/// <param name="continuation">The delegate to invoke as the continuation when the await completes.</param>
	/// <exception cref="System.ArgumentNullException">The argument is null (Nothing in Visual Basic).</exception>
	/// <exception cref="System.InvalidOperationException">The awaiter was not properly initialized.</exception>
	public void OnCompleted(Action continuation)
	{
		_awaiter.OnCompleted(continuation);
	}

	/// <summary>Ends the wait for the completion of the task awaited by this awaitable.</summary>
	/// <returns>The result of the completed task.</returns>
	public TResult GetResult()
	{
		return _awaiter.GetResult();
	}
}
