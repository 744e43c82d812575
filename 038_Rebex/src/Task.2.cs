/*
 * Extends the task with a function whose return value becomes the task's result. A task built from
 * a delegate starts in Created and runs only after Start, which queues ExecuteFunc through
 * bnmpf.qrccx. The status-only constructors give tasks that get their result from outside.
 * ExecuteFunc marks the task Running, calls the stored function, then records the result or the
 * thrown exception, and Result blocks on Wait before reading the stored value.
 */
using sprjw;

internal class Task<TResult> : Task
{
    private TResult _result;
    private System.Func<TResult> _func;
    private System.Func<object, TResult> _funcWithState;

    public TResult Result
    {
        get
        {
            // Wait blocks until a final status and rethrows a stored fault or a cancellation, so
            // _result is read only after it has been written under the lock.
            Wait();
            return _result;
        }
    }

    public Task(System.Func<TResult> func)
        : base(System.Threading.Tasks.TaskStatus.Created)
    {
        InitFunc(func);
    }

    public Task(System.Func<object, TResult> func, object state)
        : base(System.Threading.Tasks.TaskStatus.Created)
    {
        InitFuncWithState(func, state);
    }

    internal Task(System.Threading.Tasks.TaskStatus status)
        : base(status)
    {
    }

    internal Task(object state, System.Threading.Tasks.TaskStatus status)
        : base(state, status)
    {
    }

    public Task ContinueWith(System.Action<Task<TResult>> continuation)
    {
        if (continuation == null)
        {
            throw new System.ArgumentNullException("continuation");
        }
        Task task = new Task(() => continuation(this));
        AddContinuation(task);
        return task;
    }

    public Task ContinueWith(System.Action<Task<TResult>> continuation, txufl scheduler)
    {
        if (scheduler == null)
        {
            throw new System.ArgumentNullException("scheduler");
        }
        return ContinueWith(continuation);
    }

    public Task<TNewResult> ContinueWith<TNewResult>(System.Func<Task<TResult>, TNewResult> continuation)
    {
        if (continuation == null)
        {
            throw new System.ArgumentNullException("continuation");
        }
        // The new task's result is whatever continuation returns. It runs after this task reaches
        // any final status, including Faulted and Canceled, and it receives this task so it can
        // inspect the outcome.
        Task<TNewResult> task = new Task<TNewResult>(() => continuation(this));
        AddContinuation(task);
        return task;
    }

    public Task<TNewResult> ContinueWith<TNewResult>(System.Func<Task<TResult>, TNewResult> continuation, txufl scheduler)
    {
        if (scheduler == null)
        {
            throw new System.ArgumentNullException("scheduler");
        }
        return ContinueWith<TNewResult>(continuation);
    }

    internal bool TrySetResult(TResult result, bool throwOnFailure)
    {
        // SetResultAction stores the result inside the status lock before waiters are released, so
        // Result sees it once Wait returns. A second call fails because RanToCompletion is final.
        return TrySetStatus<TResult>(System.Threading.Tasks.TaskStatus.RanToCompletion, SetResultAction, null, null, result, throwOnFailure);
    }

    protected override void QueueExecution()
    {
        // Tasks made by the status-only constructors have neither function set, so scheduling them
        // queues nothing and they stay pending until completed from outside.
        if (_func != null || _funcWithState != null)
        {
            bnmpf.qrccx(ExecuteFuncCallback, this);
        }
    }

    private void InitFunc(System.Func<TResult> func)
    {
        if (func == null)
        {
            throw new System.ArgumentNullException("func");
        }
        _func = func;
        AsyncState = null;
        Kind = TaskKind.Func;
    }

    private void InitFuncWithState(System.Func<object, TResult> func, object state)
    {
        if (func == null)
        {
            throw new System.ArgumentNullException("func");
        }
        _funcWithState = func;
        AsyncState = state;
        Kind = TaskKind.FuncWithState;
    }

    private static readonly System.Threading.WaitCallback ExecuteFuncCallback = new System.Threading.WaitCallback(ExecuteFunc);
    private static readonly System.Action<Task, TResult> SetResultAction = (task, result) => ((Task<TResult>)task)._result = result;

    private static void ExecuteFunc(object state)
    {
        Task<TResult> task = state as Task<TResult>;
        task.MarkRunning();
        TResult result;
        try
        {
            if (task.Kind == TaskKind.Func)
            {
                result = task._func();
            }
            else
            {
                result = task._funcWithState(task.AsyncState);
            }
        }
        catch (System.Exception ex)
        {
            task.TrySetException(ex, true);
            return;
        }
        task.TrySetResult(result, true);
    }
}
