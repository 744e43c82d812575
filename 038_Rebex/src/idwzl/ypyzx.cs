/*
 * A completion strategy that forwards each gwoun<T0> call to a static xteic method, passing the
 * TaskCompletionSource<T0> first and then the value or exceptions. It holds no state, and nmwso
 * returns one shared instance per T0.
 */
using System;

namespace idwzl
{
    /// <exclude/>
    internal class ypyzx<T0> : gwoun<T0>
    {
        public static gwoun<T0> nmwso
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// The bool-returning members pass on xteic's result unchanged. clydx treats true as
        /// meaning this call completed the task.
        /// </summary>
        public bool tmiwu(T0 value, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            return xteic.ukmgi(source, value);
        }

        public void hgeia(T0 value, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            xteic.tnuha(source, value);
        }

        public bool ogyyo(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            return xteic.ydyqn(source, exceptions);
        }

        public bool ajjaf(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            return xteic.grchw(source, exception);
        }

        public void jbrju(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            xteic.xpywc(source, exceptions);
        }

        public void dgthj(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            xteic.dmmia(source, exception);
        }

        public void wksxb(System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            xteic.esuii(source);
        }

        public bool lirnr(System.Threading.Tasks.TaskCompletionSource<T0> source)
        {
            return xteic.rvxsg(source);
        }

        /// <summary>
        /// This is the strategy wfcae&lt;T0&gt; selects while oqlol.ftcav is false, which is the
        /// value ReadInitialValue sets.
        /// </summary>
        private static gwoun<T0> instance = new ypyzx<T0>();
    }
}
