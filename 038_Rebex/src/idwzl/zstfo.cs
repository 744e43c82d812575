/*
 * An awaiter whose bqxzz is always false and whose gkkmv returns itself. ilruv hands each
 * continuation to Schedule, and both scheduling paths run it through RunAction, which casts the
 * state back to Action.
 */
using System.Threading;

namespace idwzl
{
    // An awaiter that runs continuations on the
    // ThreadPool as long as there's no SynchronizationContext
    internal struct zstfo : fseki
    {
        public zstfo gkkmv()
        {
            return this;
        }

        public bool bqxzz
        {
            get { return false; }
        }

        public void jhyet()
        {
        }

        public void ilruv(System.Action continuation)
        {
            Schedule(continuation);
        }

        private static void RunAction(object state)
        {
            var action = state as System.Action;
            action.Invoke();
        }

        private static readonly SendOrPostCallback postCallback = RunAction;
        private static readonly WaitCallback workItemCallback = RunAction;

        private void Schedule(System.Action continuation)
        {
            var synchronizationContext = SynchronizationContext.Current;
            // A context of exactly the base SynchronizationContext type is skipped, because its
            // Post would only queue to the thread pool anyway. Derived contexts, such as UI ones,
            // get the continuation posted to them.
            if ((object) synchronizationContext != null && synchronizationContext.GetType() != typeof(SynchronizationContext))
            {
                synchronizationContext.Post(postCallback, continuation);
                return;
            }

            ThreadPool.QueueUserWorkItem(workItemCallback, continuation);
        }
    }
}
