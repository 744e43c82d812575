/*
 * A completion strategy that maps each gwoun<T0> call directly onto the matching
 * TaskCompletionSource<T0> method. It holds no state, so one shared instance per T0, returned by
 * ahwte, serves every caller.
 */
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

        /// <summary>
        /// The try methods return false instead of throwing when the source is already completed,
        /// so a caller can detect a second completion.
        /// </summary>
        public bool tmiwu(T0 value, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            return source.TrySetResult(value);
        }

        public void hgeia(T0 value, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            // Unlike tmiwu, this throws InvalidOperationException if the source has already
            // completed.
            source.SetResult(value);
        }

        public bool ogyyo(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            return source.TrySetException(exceptions);
        }

        public bool ajjaf(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            return source.TrySetException(exception);
        }

        public void jbrju(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            source.SetException(exceptions);
        }

        public void dgthj(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            source.SetException(exception);
        }

        public bool lirnr(System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            return source.TrySetCanceled();
        }

        public void wksxb(System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            source.SetCanceled();
        }

        /// <summary>
        /// Created eagerly when qunzc&lt;T0&gt; is first used; wfcae selects it only when
        /// oqlol.ftcav is true.
        /// </summary>
        private static gwoun<T0> instance = new qunzc<T0>();
    }
}
