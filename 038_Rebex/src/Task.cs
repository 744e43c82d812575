/*
 * Implements a task with a status lifecycle, a lazily created wait handle and a list of dependent
 * tasks. Every status change goes through TrySetStatus, which under _syncRoot only moves the
 * status to a higher TaskStatus value and refuses any change once the status is final. Start and
 * AddContinuation move a task through WaitingForActivation and WaitingToRun, and QueueExecution
 * hands it to bnmpf.qrccx. Execute marks it Running and runs the delegate chosen by Kind. Reaching
 * a final status signals the wait handle and schedules each queued continuation.
 */
using sprjw;

internal class Task : System.IAsyncResult
{
    /// <summary>
    /// Kind tells the execute callbacks which stored delegate to call. The base Execute handles
    /// only the three action kinds and faults the task for any other kind.
    /// </summary>
    protected enum TaskKind : int
    {
        None = 0,
        Action = 1,
        ActionWithState = 2,
        ContinuationWithState = 3,
        Func = 4,
        FuncWithState = 5
    }

    /// <summary>
    /// _syncRoot guards _status, the result and exception fields, the continuation list and the
    /// creation of _waitHandle.
    /// </summary>
    protected readonly object _syncRoot = new object();
    private System.Action _action;
    private System.Action<object> _actionWithState;
    private System.Action<Task, object> _continuationWithState;
    private System.Collections.Generic.List<Task> _continuations;
    private System.Threading.ManualResetEvent _waitHandle;
    private System.Threading.Tasks.TaskStatus _status;
    private int _id;
    private soadz _exception;
    private object _asyncState;
    private TaskKind _kind;
    private Task _antecedent;

    public Task(System.Action action)
    {
        AssignId();
        InitAction(action);
    }

    public Task(System.Action<Task, object> action, object state)
    {
        AssignId();
        InitContinuationWithState(action, state);
    }

    public Task(System.Action<object> action, object state)
    {
        AssignId();
        InitActionWithState(action, state);
    }

    internal Task(System.Threading.Tasks.TaskStatus status)
    {
        AssignId();
        _status = status;
    }

    internal Task(object state, System.Threading.Tasks.TaskStatus status)
        : this(status)
    {
        AssignId();
        AsyncState = state;
    }

    public object AsyncState
    {
        get
        {
            return _asyncState;
        }
        protected set
        {
            _asyncState = value;
        }
    }

    public System.Threading.Tasks.TaskStatus Status
    {
        get
        {
            return _status;
        }
    }

    public int Id
    {
        get
        {
            return _id;
        }
    }

    public soadz Exception
    {
        get
        {
            return _exception;
        }
    }

    protected TaskKind Kind
    {
        get
        {
            return _kind;
        }
        set
        {
            _kind = value;
        }
    }

    /// <summary>
    /// True for RanToCompletion, Canceled and Faulted alike; use IsFaulted or IsCanceled to tell
    /// them apart.
    /// </summary>
    public bool IsCompleted
    {
        get
        {
            return IsFinalStatus(Status);
        }
    }

    public bool IsCanceled
    {
        get
        {
            return Status == System.Threading.Tasks.TaskStatus.Canceled;
        }
    }

    public bool IsFaulted
    {
        get
        {
            return Status == System.Threading.Tasks.TaskStatus.Faulted;
        }
    }

    public void Start()
    {
        lock (_syncRoot)
        {
            // Start moves Created to WaitingForActivation and then to WaitingToRun. Calling it
            // twice, or on a task that has already left Created, throws InvalidOperationException,
            // because TrySetStatus rejects a status that is not higher than the current one.
            MarkWaitingForActivation();
            Schedule();
        }
    }

    public Task ContinueWith(System.Action<Task> continuation)
    {
        if (continuation == null)
        {
            throw new System.ArgumentNullException("continuation");
        }
        // The wrapper task runs continuation with this task once it reaches any final status,
        // whether it ran to completion, faulted or was canceled.
        Task task = new Task(() => continuation(this));
        AddContinuation(task);
        return task;
    }

    public Task ContinueWith(System.Action<Task, object> continuation, object state)
    {
        if (continuation == null)
        {
            throw new System.ArgumentNullException("continuation");
        }
        // The continuation is stored with the ContinuationWithState kind, so Execute passes it the
        // Antecedent that AddContinuation sets, together with state.
        Task task = new Task(continuation, state);
        AddContinuation(task);
        return task;
    }

    public Task ContinueWith(System.Action<Task> continuation, txufl scheduler)
    {
        if (scheduler == null)
        {
            throw new System.ArgumentNullException("scheduler");
        }
        return ContinueWith(continuation);
    }

    public Task<TNewResult> ContinueWith<TNewResult>(System.Func<Task, TNewResult> continuation)
    {
        if (continuation == null)
        {
            throw new System.ArgumentNullException("continuation");
        }
        Task<TNewResult> task = new Task<TNewResult>(() => continuation(this));
        AddContinuation(task);
        return task;
    }

    public void Wait()
    {
        Wait(-1);
    }

    public bool Wait(int millisecondsTimeout)
    {
        System.Threading.WaitHandle waitHandle;
        lock (_syncRoot)
        {
            // A task that is already final needs no handle, so no event is created just to wait on
            // it.
            waitHandle = IsFinalStatus(_status) ? null : GetWaitHandle();
        }
        if (waitHandle != null)
        {
            // On timeout this returns false without looking at the outcome; the exception checks
            // below run only once the task is final.
            if (!waitHandle.WaitOne(millisecondsTimeout, false))
            {
                return false;
            }
        }
        lock (_syncRoot)
        {
            // A faulted task rethrows its stored soadz instance, while a canceled one throws a new
            // soadz wrapping a TaskCanceledException.
            if (_exception != null)
            {
                throw _exception;
            }
            if (_status == System.Threading.Tasks.TaskStatus.Canceled)
            {
                throw new soadz(new System.Exception[] { new TaskCanceledException() });
            }
        }
        return true;
    }

    public bool Wait(System.TimeSpan timeout)
    {
        // The cast truncates fractions, so 2.9 ms becomes 2 and TimeSpan.FromMilliseconds(-1)
        // becomes -1, an unbounded wait. A truncated value below -1 is rejected.
        long milliseconds = (long)timeout.TotalMilliseconds;
        if (milliseconds < -1L)
        {
            throw new System.ArgumentOutOfRangeException("timeout");
        }
        return Wait((int)milliseconds);
    }

    protected virtual void QueueExecution()
    {
        if (_action != null || _actionWithState != null || _continuationWithState != null)
        {
            bnmpf.qrccx(ExecuteCallback, this);
        }
    }

    protected void AddContinuation(Task continuation)
    {
        // Antecedent is set first so that a ContinuationWithState task receives this task when it
        // runs.
        continuation.Antecedent = this;
        // The unlocked check is repeated under the lock. A completion racing with this call
        // therefore either finds the continuation in the list and schedules it, or this path
        // starts it, so the continuation runs exactly once.
        if (IsFinalStatus(_status))
        {
            continuation.Start();
            return;
        }
        lock (_syncRoot)
        {
            if (IsFinalStatus(_status))
            {
                continuation.Start();
                return;
            }
            continuation.MarkWaitingForActivation();
            if (_continuations == null)
            {
                _continuations = new System.Collections.Generic.List<Task>();
            }
            _continuations.Add(continuation);
        }
    }

    private Task Antecedent
    {
        get
        {
            return _antecedent;
        }
        set
        {
            _antecedent = value;
        }
    }

    /// <summary>
    /// Created lazily with double-checked locking, with an initial signaled state that matches
    /// whether the task is already final. Creation and status changes share _syncRoot, so a handle
    /// made before completion is later Set by TrySetStatus and one made after completion starts
    /// signaled.
    /// </summary>
    protected System.Threading.WaitHandle GetWaitHandle()
    {
        if (_waitHandle == null)
        {
            lock (_syncRoot)
            {
                if (_waitHandle == null)
                {
                    _waitHandle = new System.Threading.ManualResetEvent(IsFinalStatus(_status));
                }
            }
        }
        return _waitHandle;
    }

    /// <summary>
    /// The new status must have a higher TaskStatus value than the current one, and the current one
    /// must not be final. For example, Running (3) can move to Faulted (7), but RanToCompletion (5)
    /// cannot move to Faulted, and WaitingToRun (2) cannot go back to WaitingForActivation (1). A
    /// rejected change throws InvalidOperationException when throwOnFailure is set and otherwise
    /// returns false.
    /// </summary>
    protected bool TrySetStatus<TResult>(System.Threading.Tasks.TaskStatus status, System.Action<Task, TResult> setResult, System.Action<Task, soadz> setException, soadz exception, TResult result, bool throwOnFailure)
    {
        System.Collections.Generic.IEnumerable<Task> continuations = null;
        bool isFinal = IsFinalStatus(status);
        lock (_syncRoot)
        {
            System.Threading.Tasks.TaskStatus current = _status;
            if (status <= current || IsFinalStatus(current))
            {
                if (throwOnFailure)
                {
                    throw new System.InvalidOperationException(vngqs.eudzf("Task.Status cannot change form {0} to {1}.", current, status));
                }
                return false;
            }
            // The result and exception are written under the same lock as the status, before any
            // waiter is released.
            _status = status;
            if (setResult != null)
            {
                setResult(this, result);
            }
            if (setException != null)
            {
                setException(this, exception);
            }
            if (isFinal)
            {
                if (_continuations != null)
                {
                    continuations = _continuations.ToArray();
                }
            }
        }
        // The handle is signaled and the continuations are scheduled after the lock is released.
        // Each continuation's Schedule moves it to WaitingToRun and queues it.
        if (_waitHandle != null & isFinal)
        {
            _waitHandle.Set();
        }
        if (continuations != null && System.Linq.Enumerable.Any<Task>(continuations))
        {
            foreach (Task continuation in continuations)
            {
                continuation.Schedule();
            }
        }
        return true;
    }

    protected void MarkRunning()
    {
        TrySetStatus<muhbe>(System.Threading.Tasks.TaskStatus.Running, null, null, null, muhbe.jnppl, true);
    }

    internal bool TrySetCanceled(bool throwOnFailure)
    {
        return TrySetStatus<muhbe>(System.Threading.Tasks.TaskStatus.Canceled, null, null, null, muhbe.jnppl, throwOnFailure);
    }

    internal bool TrySetException(System.Exception exception, bool throwOnFailure)
    {
        // A single exception is wrapped in a one-element soadz, which SetExceptionAction stores as
        // _exception under the lock.
        soadz aggregate = new soadz(new System.Exception[] { exception });
        return TrySetStatus<muhbe>(System.Threading.Tasks.TaskStatus.Faulted, null, SetExceptionAction, aggregate, muhbe.jnppl, throwOnFailure);
    }

    internal bool TrySetException(System.Collections.Generic.IEnumerable<System.Exception> exceptions, bool throwOnFailure)
    {
        soadz aggregate = new soadz(exceptions);
        return TrySetStatus<muhbe>(System.Threading.Tasks.TaskStatus.Faulted, null, SetExceptionAction, aggregate, muhbe.jnppl, throwOnFailure);
    }

    internal bool TrySetCompleted(bool throwOnFailure)
    {
        return TrySetStatus<muhbe>(System.Threading.Tasks.TaskStatus.RanToCompletion, null, null, null, muhbe.jnppl, throwOnFailure);
    }

    System.Threading.WaitHandle System.IAsyncResult.AsyncWaitHandle
    {
        get
        {
            return GetWaitHandle();
        }
    }

    object System.IAsyncResult.AsyncState
    {
        get
        {
            return AsyncState;
        }
    }

    bool System.IAsyncResult.CompletedSynchronously
    {
        get
        {
            return false;
        }
    }

    private void InitAction(System.Action action)
    {
        if (action == null)
        {
            throw new System.ArgumentNullException("action");
        }
        _action = action;
        AsyncState = null;
        Kind = TaskKind.Action;
    }

    private void InitActionWithState(System.Action<object> action, object state)
    {
        if (action == null)
        {
            throw new System.ArgumentNullException("action");
        }
        _actionWithState = action;
        AsyncState = state;
        Kind = TaskKind.ActionWithState;
    }

    private void InitContinuationWithState(System.Action<Task, object> action, object state)
    {
        if (action == null)
        {
            throw new System.ArgumentNullException("action");
        }
        _continuationWithState = action;
        AsyncState = state;
        Kind = TaskKind.ContinuationWithState;
    }

    private void MarkWaitingForActivation()
    {
        TrySetStatus<muhbe>(System.Threading.Tasks.TaskStatus.WaitingForActivation, null, null, null, muhbe.jnppl, true);
    }

    /// <summary>
    /// Used both by Start and by a finishing antecedent. It needs the task to be in Created or
    /// WaitingForActivation, or else TrySetStatus throws.
    /// </summary>
    private void Schedule()
    {
        TrySetStatus<muhbe>(System.Threading.Tasks.TaskStatus.WaitingToRun, null, null, null, muhbe.jnppl, true);
        QueueExecution();
    }

    private void AssignId()
    {
        // s_lastId starts at -1, so the first task gets Id 0 and each later task the next integer.
        // Interlocked keeps ids distinct across threads.
        _id = System.Threading.Interlocked.Increment(ref s_lastId);
    }

    private static readonly System.Action<Task, soadz> SetExceptionAction = (task, exception) => task._exception = exception;
    private static readonly System.Threading.WaitCallback ExecuteCallback = new System.Threading.WaitCallback(Execute);
    private static int s_lastId = -1;

    public static bool WaitAll(Task[] tasks, int millisecondsTimeout)
    {
        return pmufe.frpmg(tasks).Wait(millisecondsTimeout);
    }

    public static void WaitAll(params Task[] tasks)
    {
        pmufe.frpmg(tasks).Wait();
    }

    public static int WaitAny(Task[] tasks, int millisecondsTimeout)
    {
        // Returns -1 on timeout; otherwise it returns the index of the task that pmufe.arzjp
        // reports through Result.
        Task<Task> whenAny = pmufe.arzjp(tasks);
        if (!whenAny.Wait(millisecondsTimeout))
        {
            return -1;
        }
        return IndexOfTask(tasks, whenAny.Result);
    }

    public static int WaitAny(params Task[] tasks)
    {
        Task<Task> whenAny = pmufe.arzjp(tasks);
        whenAny.Wait();
        return IndexOfTask(tasks, whenAny.Result);
    }

    private static int IndexOfTask(Task[] tasks, Task task)
    {
        // Matches by reference through Array.IndexOf. A task missing from the array throws instead
        // of returning -1, which WaitAny already uses for a timeout.
        int index = System.Array.IndexOf<Task>(tasks, task);
        if (index < 0)
        {
            throw new System.InvalidOperationException("Task not found.");
        }
        return index;
    }

    private static void Execute(object state)
    {
        Task task = state as Task;
        task.MarkRunning();
        try
        {
            switch (task.Kind)
            {
                case TaskKind.Action:
                    task._action();
                    break;
                case TaskKind.ActionWithState:
                    task._actionWithState(task.AsyncState);
                    break;
                case TaskKind.ContinuationWithState:
                    // Antecedent is the task this one was attached to, or null if this task was
                    // built and started directly.
                    task._continuationWithState(task.Antecedent, task.AsyncState);
                    break;
                default:
                    // The throw is inside the try, so an unexpected Kind leaves the task Faulted
                    // with an InvalidOperationException instead of escaping.
                    throw new System.InvalidOperationException();
            }
        }
        catch (System.Exception ex)
        {
            // Any exception from the delegate faults the task. The return skips TrySetCompleted,
            // which would fail on a status that is already final.
            task.TrySetException(ex, true);
            return;
        }
        task.TrySetCompleted(true);
    }

    private static bool IsFinalStatus(System.Threading.Tasks.TaskStatus status)
    {
        switch (status)
        {
            case System.Threading.Tasks.TaskStatus.RanToCompletion:
            case System.Threading.Tasks.TaskStatus.Canceled:
            case System.Threading.Tasks.TaskStatus.Faulted:
                return true;
            default:
                return false;
        }
    }
}
