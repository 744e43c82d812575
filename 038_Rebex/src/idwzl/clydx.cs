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
            // The strategy is chosen once per type argument from the static switch, so all
            // instances of one T0 share it.
            strategy = wfcae<T0>.okofx;
        }

        public bool tmcpx(System.Exception p0)
        {
            var result = strategy.ajjaf(p0, completion);
            // qwbzj is called only when the fault was actually stored, and only if the task holds
            // an exception.
            if (result)
                if (completion.Task.Exception != null)
                    qwbzj(completion.Task.Exception);
            return result;
        }

		public bool dzxha(System.Collections.Generic.IEnumerable<System.Exception> p0)
        {
            bool result = strategy.ogyyo(p0, completion);
            if (result)
            {
                if (completion.Task.Exception != null)
                    qwbzj(completion.Task.Exception);
            }
            return result;
        }

        public void eblja(System.Exception p0)
        {
            strategy.dgthj(p0, completion);
            if (completion.Task.Exception != null)
                qwbzj(completion.Task.Exception);
        }

        public void tnhzx(System.Collections.Generic.IEnumerable<System.Exception> p0)
        {
            strategy.jbrju(p0, completion);
            if (completion.Task.Exception != null)
                qwbzj(completion.Task.Exception);
        }

        public bool nitcy(T0 p0)
        {
            // Setting a result has no exception to pass on, so qwbzj is not called.
            return strategy.tmiwu(p0, completion);
        }

        public void xoeaw(T0 p0)
        {
            strategy.hgeia(p0, completion);
        }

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

        public void nogwv()
        {
            // A pending task is cancelled before it is replaced, so its waiters are never left
            // hanging.
            if (!completion.Task.IsCompleted)
                completion.TrySetCanceled();
            completion = new System.Threading.Tasks.TaskCompletionSource<T0>();
        }

        private System.Threading.Tasks.TaskCompletionSource<T0> completion;
        private readonly gwoun<T0> strategy;
        internal static void qwbzj(Exception p0) { }
    }
}
