/*
 * Exposes a task that runs no delegate and finishes only when a caller sets its result, exception
 * or cancellation. The Set methods pass throwOnFailure as true and throw InvalidOperationException
 * if the task is already final, while the TrySet methods return false instead. For example, after
 * SetResult(1), TrySetResult(2) returns false and Result stays 1.
 */
using sprjw;

internal class TaskCompletionSource<TResult>
{
    private readonly Task<TResult> _task;

    public TaskCompletionSource()
    {
        // The task starts in WaitingForActivation, so calling Start on it throws, since that
        // status cannot be entered again.
        _task = new Task<TResult>(System.Threading.Tasks.TaskStatus.WaitingForActivation);
    }

    public TaskCompletionSource(object state)
    {
        _task = new Task<TResult>(state, System.Threading.Tasks.TaskStatus.WaitingForActivation);
    }

    public Task<TResult> Task
    {
        get
        {
            return _task;
        }
    }

    public void SetCanceled()
    {
        _task.TrySetCanceled(true);
    }

    public bool TrySetCanceled()
    {
        return _task.TrySetCanceled(false);
    }

    public void SetException(System.Exception exception)
    {
        _task.TrySetException(exception, true);
    }

    public void SetException(System.Collections.Generic.IEnumerable<System.Exception> exceptions)
    {
        _task.TrySetException(exceptions, true);
    }

    public bool TrySetException(System.Exception exception)
    {
        return _task.TrySetException(exception, false);
    }

    public bool TrySetException(System.Collections.Generic.IEnumerable<System.Exception> exceptions)
    {
        return _task.TrySetException(exceptions, false);
    }

    public void SetResult(TResult result)
    {
        _task.TrySetResult(result, true);
    }

    public bool TrySetResult(TResult result)
    {
        return _task.TrySetResult(result, false);
    }

}
