/*
 * Schedules an awaiter's continuation to run once a task finishes. The continuation is either
 * posted to the synchronization context that was current at registration, or invoked directly from
 * the callback handed to wpeih.qkast.
 */
using sprjw;
internal static class AwaiterHelper
{
    static AwaiterHelper()
    {
        pmufe.bwdrd();
    }

    internal static void OnCompleted(Task task, System.Action continuation, bool continueOnCapturedContext)
    {
        if (task == null)
        {
            throw new System.ArgumentNullException("task");
        }
        if (continuation == null)
        {
            throw new System.ArgumentNullException("continuation");
        }
        System.Threading.SynchronizationContext context = continueOnCapturedContext ? System.Threading.SynchronizationContext.Current : null;
        System.Action<Task> callback;
        if (context != null)
        {
            // The context is captured once, when OnCompleted is called, not when the task
            // finishes, so the continuation goes back to the caller's context.
            callback = t => PostToContext(context, continuation);
        }
        else
        {
            callback = t => continuation();
        }
        wpeih.qkast(task, callback);
    }

    private static void PostToContext(System.Threading.SynchronizationContext context, System.Action action)
    {
        context.Post(state => action(), null);
    }
}
