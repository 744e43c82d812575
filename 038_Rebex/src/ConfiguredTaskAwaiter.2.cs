/*
 * Wraps a TaskAwaiter<TResult> built with the chosen continueOnCapturedContext flag and forwards
 * IsCompleted, nidmc and GetResult to it; GetAwaiter returns a copy of the struct, so it can be
 * awaited directly.
 */
using sprjw;

internal struct ConfiguredTaskAwaiter<TResult> : guryf
{
    private TaskAwaiter<TResult> _awaiter;

    internal ConfiguredTaskAwaiter(Task<TResult> task, bool continueOnCapturedContext)
    {
        _awaiter = new TaskAwaiter<TResult>(task, continueOnCapturedContext);
    }

    public ConfiguredTaskAwaiter<TResult> GetAwaiter()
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

    public TResult GetResult()
    {
        return _awaiter.GetResult();
    }

}
