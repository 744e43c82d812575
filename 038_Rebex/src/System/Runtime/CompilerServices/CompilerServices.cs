using System.Diagnostics;
using System.Security.Permissions;
using Rebex;
namespace System.Runtime.CompilerServices;

/// <summary>
/// Represents an asynchronous method builder that doesn't return a value.
/// </summary>
[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true), DebuggerStepThrough]
#nullable disable
internal struct AsyncVoidMethodBuilder
{
	/// <summary>
	/// Read once in Create, so a failure is reported to the context that was current when the async
	/// method started.
	/// </summary>
	private Threading.SynchronizationContext _syncContext;

	/// <summary>
	/// Creates an instance of the <see cref="AsyncVoidMethodBuilder"/> struct.
	/// </summary>
	public static AsyncVoidMethodBuilder Create() =>
		new() { _syncContext = Threading.SynchronizationContext.Current };

	/// <summary>
	/// Associates the builder with the state machine it represents.
	/// </summary>
	/// <param name="stateMachine">The heap-allocated state machine object.</param>
	public void SetStateMachine(IAsyncStateMachine stateMachine) { }

	/// <summary>
	/// Completes the method builder successfully.
	/// </summary>
	public void SetResult() { }

	/// <summary>
	/// Faults the method builder with an exception.
	/// </summary>
	/// <param name="exception">The exception that is the cause of this fault.</param>
	public void SetException(Exception exception)
	{
		if (_syncContext is not null)
		{
			// Posting the rethrow sends the exception to the captured context, as it would be from
			// an async void method.
			_syncContext.Post(_ => exception.Rethrow(), null);
		}
		else
		{
			// With no context, the exception propagates from the state machine to whoever resumed
			// it.
			throw exception;
		}
	}

	/// <summary>Begins running the builder with the associated state machine.</summary>
	/// <typeparam name="TStateMachine">The type of the state machine.</typeparam>
	/// <param name="stateMachine">The state machine instance, passed by reference.</param>
	[DebuggerStepThrough]
	public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
	{
		stateMachine.MoveNext();
	}
}

/// <summary>
/// Represents an asynchronous method builder that doesn't return a value.
/// </summary>
[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true), DebuggerStepThrough]
internal struct AsyncTaskMethodBuilder
{
	/// <summary>
	/// Typed as object because the non-generic Task has no result; SetResult always stores null.
	/// </summary>
	private Threading.Tasks.TaskCompletionSource<object> _taskCompletionSource;

	/// <summary>Gets the <see cref="Task"/> for this builder.</summary>
	/// <returns>The <see cref="Task"/> representing the builder's asynchronous operation.</returns>
	public Threading.Tasks.Task Task =>
		_taskCompletionSource.Task;

	/// <summary>
	/// Creates an instance of the <see cref="AsyncTaskMethodBuilder"/> struct.
	/// </summary>
	public static AsyncTaskMethodBuilder Create() =>
		new() { _taskCompletionSource = new Threading.Tasks.TaskCompletionSource<object>() };

	/// <summary>
	/// Associates the builder with the state machine it represents.
	/// </summary>
	/// <param name="stateMachine">The heap-allocated state machine object.</param>
	public void SetStateMachine(IAsyncStateMachine stateMachine) { }

	/// <summary>
	/// Completes the method builder successfully.
	/// </summary>
	public void SetResult() => _taskCompletionSource.SetResult(null);

	/// <summary>
	/// Faults the method builder with an exception.
	/// </summary>
	/// <param name="exception">The exception that is the cause of this fault.</param>
	public void SetException(Exception exception)
	{
		// Any OperationCanceledException, TaskCanceledException included, makes the task Canceled,
		// not Faulted, and its details are dropped.
		if (exception is OperationCanceledException)
		{
			_taskCompletionSource.SetCanceled();
		}
		else
		{
			_taskCompletionSource.SetException(exception);
		}
	}

	/// <summary>Begins running the builder with the associated state machine.</summary>
	/// <typeparam name="TStateMachine">The type of the state machine.</typeparam>
	/// <param name="stateMachine">The state machine instance, passed by reference.</param>
	[DebuggerStepThrough]
	public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
	{
		// The state machine runs synchronously on the calling thread until its first await that
		// has not completed.
		stateMachine.MoveNext();
	}
}

/// <summary>
/// Represents an asynchronous method builder that returns a value.
/// </summary>
[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true), DebuggerStepThrough]
internal struct AsyncTaskMethodBuilder<TResult>
{
	/// <summary>
	/// Created in Create; a default instance has no source, and Task would then throw
	/// NullReferenceException.
	/// </summary>
	private Threading.Tasks.TaskCompletionSource<TResult> _taskCompletionSource;

	/// <summary>Gets the <see cref="Task"/> for this builder.</summary>
	/// <returns>The <see cref="Task"/> representing the builder's asynchronous operation.</returns>
	public Threading.Tasks.Task<TResult> Task =>
		_taskCompletionSource.Task;

	/// <summary>
	/// Creates an instance of the <see cref="AsyncTaskMethodBuilder"/> struct.
	/// </summary>
	public static AsyncTaskMethodBuilder<TResult> Create() =>
		new() { _taskCompletionSource = new Threading.Tasks.TaskCompletionSource<TResult>() };

	/// <summary>
	/// Associates the builder with the state machine it represents.
	/// </summary>
	/// <param name="stateMachine">The heap-allocated state machine object.</param>
	public void SetStateMachine(IAsyncStateMachine stateMachine) { }

	/// <summary>
	/// Completes the method builder successfully.
	/// </summary>
	public void SetResult(TResult result) => _taskCompletionSource.SetResult(result);

	/// <summary>
	/// Faults the method builder with an exception.
	/// </summary>
	/// <param name="exception">The exception that is the cause of this fault.</param>
	public void SetException(Exception exception)
	{
		// Cancellation exceptions cancel the task, so awaiters see TaskCanceledException, not the
		// original exception.
		if (exception is OperationCanceledException)
		{
			_taskCompletionSource.SetCanceled();
		}
		else
		{
			_taskCompletionSource.SetException(exception);
		}
	}

	/// <summary>Begins running the builder with the associated state machine.</summary>
	/// <typeparam name="TStateMachine">The type of the state machine.</typeparam>
	/// <param name="stateMachine">The state machine instance, passed by reference.</param>
	public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
	{
		// Runs synchronously until the first await that has not completed.
		stateMachine.MoveNext();
	}
}

/// <summary>
/// Indicates the state machine type to use for an asynchronous method.
/// </summary>
[AttributeUsage(AttributeTargets.Method, Inherited = false)]
internal class StateMachineAttribute : Attribute
{
	/// <summary>The type of the underlying state machine.</summary>
	public Type StateMachineType { get; private set; }

	/// <summary>
	/// Initializes the <see cref="StateMachineAttribute"/>.
	/// </summary>
	/// <param name="stateMachineType">The type of the underlying state machine.</param>
	public StateMachineAttribute(Type stateMachineType)
	{
		StateMachineType = stateMachineType;
	}
}
