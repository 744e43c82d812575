using System;

namespace idwzl
{
    /// <exclude/>
    internal class qunzc<T0> : gwoun<T0>
    {
        public static gwoun<T0> ahwte
        {
            get
            {
                return instance;
            }
        }

        public bool tmiwu(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            // This strategy calls the completion object's own methods directly.
            return p1.TrySetResult(p0);
        }

        public void hgeia(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            p1.SetResult(p0);
        }

        public bool ogyyo(System.Collections.Generic.IEnumerable<System.Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            return p1.TrySetException(p0);
        }

        public bool ajjaf(System.Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            return p1.TrySetException(p0);
        }

        public void jbrju(System.Collections.Generic.IEnumerable<System.Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            p1.SetException(p0);
        }

        public void dgthj(System.Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            p1.SetException(p0);
        }

        public bool lirnr(System.Threading.Tasks.TaskCompletionSource<T0> p0)
        {
            return p0.TrySetCanceled();
        }

        public void wksxb(System.Threading.Tasks.TaskCompletionSource<T0> p0)
        {
            p0.SetCanceled();
        }

        private static gwoun<T0> instance = new qunzc<T0>();
    }
}
