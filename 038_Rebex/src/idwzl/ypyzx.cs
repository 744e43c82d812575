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

        public bool tmiwu(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            // This strategy routes every operation through xteic with the completion passed first.
            return xteic.ukmgi(p1, p0);
        }

        public void hgeia(T0 p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            xteic.tnuha(p1, p0);
        }

        public bool ogyyo(System.Collections.Generic.IEnumerable<System.Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            return xteic.ydyqn(p1, p0);
        }

        public bool ajjaf(System.Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            return xteic.grchw(p1, p0);
        }

        public void jbrju(System.Collections.Generic.IEnumerable<System.Exception> p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            xteic.xpywc(p1, p0);
        }

        public void dgthj(System.Exception p0, System.Threading.Tasks.TaskCompletionSource<T0> p1)
        {
            xteic.dmmia(p1, p0);
        }

        public void wksxb(System.Threading.Tasks.TaskCompletionSource<T0> p0)
        {
            xteic.esuii(p0);
        }

        public bool lirnr(System.Threading.Tasks.TaskCompletionSource<T0> p0)
        {
            return xteic.rvxsg(p0);
        }

        private static gwoun<T0> instance = new ypyzx<T0>();
    }
}
