/*
 * Holds a TaskAwaiter created with the given context flag, returns a copy of itself from
 * GetAwaiter, and forwards IsCompleted, nidmc and GetResult to that inner awaiter.
 */
using sprjw;

internal struct ConfiguredTaskAwaiter : guryf
{
    private TaskAwaiter _awaiter;

    internal ConfiguredTaskAwaiter(Task task, bool continueOnCapturedContext)
    {
        _awaiter = new TaskAwaiter(task, continueOnCapturedContext);
    }

    public ConfiguredTaskAwaiter GetAwaiter()
    {
        return this;
    }

    public bool IsCompleted
    {
        get
        {
            return _awaiter.IsCompleted;
        }
    }

    public void nidmc(System.Action continuation)
    {
        _awaiter.nidmc(continuation);
    }

    public void GetResult()
    {
        _awaiter.GetResult();
    }

}
