/*
 * Wraps a TaskCompletionSource<T0> and routes every result, fault and cancellation through a
 * strategy taken from wfcae<T0>.okofx, so all instances with the same T0 share one strategy
 * object. After a fault or cancellation, the task's AggregateException, if the task holds one, is
 * handed to qwbzj. rwslw exposes the current task. nogwv cancels that task if it is still pending
 * and swaps in a new source, so later calls complete the new task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace idwzl
{
    /// <exclude/>
    [DebuggerStepThrough()]
    internal class clydx<T0>
    {
		public static readonly Func<clydx<T0>> fjett = () => new clydx<T0>();
		
        public clydx()
        {
            completion = new System.Threading.Tasks.TaskCompletionSource<T0>();
            strategy = wfcae<T0>.okofx;
        }

        /// <summary>
        /// This is the try variant: the exception check runs only when the strategy reports that
        /// this call completed the task.
        /// </summary>
        public bool tmcpx(System.Exception exception)
        {
            var result = strategy.ajjaf(exception, completion);
            if (result)
                if (completion.Task.Exception != null)
                    qwbzj(completion.Task.Exception);
            return result;
        }

		public bool dzxha(System.Collections.Generic.IEnumerable<System.Exception> exceptions)
        {
            bool result = strategy.ogyyo(exceptions, completion);
            if (result)
            {
                if (completion.Task.Exception != null)
                    qwbzj(completion.Task.Exception);
            }
            return result;
        }

        public void eblja(System.Exception exception)
        {
            strategy.dgthj(exception, completion);
            if (completion.Task.Exception != null)
                qwbzj(completion.Task.Exception);
        }

        public void tnhzx(System.Collections.Generic.IEnumerable<System.Exception> exceptions)
        {
            strategy.jbrju(exceptions, completion);
            if (completion.Task.Exception != null)
                qwbzj(completion.Task.Exception);
        }

        public bool nitcy(T0 value)
        {
            return strategy.tmiwu(value, completion);
        }

        public void xoeaw(T0 value)
        {
            strategy.hgeia(value, completion);
        }

        /// <summary>
        /// A cancelled task has a null Exception, so qwbzj runs here only if the source was already
        /// faulted before this call.
        /// </summary>
        public void apegv()
        {
            strategy.wksxb(completion);
            if (completion.Task.Exception != null)
                qwbzj(completion.Task.Exception);
        }

        public bool cunss()
        {
            var result = strategy.lirnr(completion);
            if (result)
                if (completion.Task.Exception != null)
                    qwbzj(completion.Task.Exception);
            return result;
        }

        public System.Threading.Tasks.Task<T0> rwslw
        {
            get
            {
                return completion.Task;
            }
        }

        /// <summary>
        /// Callers that fetched rwslw earlier keep the old task, which ends up cancelled unless it
        /// had already completed; the new source starts out pending.
        /// </summary>
        public void nogwv()
        {
            if (!completion.Task.IsCompleted)
                completion.TrySetCanceled();
            completion = new System.Threading.Tasks.TaskCompletionSource<T0>();
        }

        private System.Threading.Tasks.TaskCompletionSource<T0> completion;
        private readonly gwoun<T0> strategy;
        internal static void qwbzj(Exception exception) { }
    }
}
