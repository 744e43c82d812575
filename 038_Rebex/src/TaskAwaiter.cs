/*
 * Awaiter over a task without a result. IsCompleted mirrors the task's final status, nidmc passes
 * the continuation and the context flag to AwaiterHelper.OnCompleted, and GetResult hands the task
 * to wpeih.ksucr and returns nothing.
 */
using sprjw;
using System.Security.Permissions;

[HostProtection(SecurityAction.LinkDemand, Synchronization = true, ExternalThreading = true)]
internal struct TaskAwaiter : guryf
{
    private readonly Task _task;
    private readonly bool _continueOnCapturedContext;

    internal TaskAwaiter(Task task, bool continueOnCapturedContext)
    {
        if (task == null)
        {
            throw new System.ArgumentNullException("task");
        }
        _task = task;
        _continueOnCapturedContext = continueOnCapturedContext;
    }

    public bool IsCompleted
    {
        get
        {
            return _task.IsCompleted;
        }
    }

    public void nidmc(System.Action continuation)
    {
        AwaiterHelper.OnCompleted(_task, continuation, _continueOnCapturedContext);
    }

    public void GetResult()
    {
        wpeih.ksucr(_task);
    }

}
